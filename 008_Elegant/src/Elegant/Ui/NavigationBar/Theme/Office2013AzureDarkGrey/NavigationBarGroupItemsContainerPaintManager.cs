/*
 * Themes the items inside a navigation bar group by overriding the text colors and background
 * glyphs of NavigationBarGroupItemsContainerPaintManagerOffice2007ThemeBase. Item background
 * glyphs are created on first read and cached in private fields, so each paint manager instance
 * builds each glyph at most once.
 */
namespace Elegant.Ui.NavigationBar.Theme.Office2013AzureDarkGrey {
    using Elegant.Ui;
    using Elegant.Ui.Properties;

    /// <summary>
    /// Elegant.Ui.NavigationBar assembly must be referenced to support theming of its controls
    /// </summary>
    /// <remarks>
    /// This is a default paint manager intended to be used with the <see cref="NavigationBarPaintManagerFactory"/>
    /// at the startup of your application. See <see cref="NavigationBarPaintManagerFactory"/> for details.
    /// 
    /// Extend this class from the <see cref="NavigationBarGroupItemsContainerPaintManagerOffice2007ThemeBase"/> theme base and
    /// override <see cref="Glyph"/> properties you wish to modify the theme of your grouped navigation bar.
    /// </remarks>
    public class NavigationBarGroupItemsContainerPaintManager : NavigationBarGroupItemsContainerPaintManagerOffice2007ThemeBase {


      #region Cached glyph fields

      /// <summary>
      /// Each field is null until the matching getter first runs, and afterwards holds its glyph
      /// for this instance's lifetime.
      /// </summary>
      private Glyph _itemNormalBackgroundGlyph;
      private Glyph _itemHoveredBackgroundGlyph;
      private Glyph _itemSelectedBackgroundGlyph;
      private Glyph _itemSelectedHoveredBackgroundGlyph;

      #endregion


      #region Text color overriding

      /// <summary>
      /// Normal, selected and hovered items share RGB 59, 59, 59, so text color does not mark
      /// selection or hover; only the background glyphs do.
      /// </summary>
      protected override System.Drawing.Color ItemNormalTextColor {
        get {
          return System.Drawing.Color.FromArgb( 59, 59, 59 );
        }
      }

      protected override System.Drawing.Color ItemSelectedTextColor {
        get {
          return System.Drawing.Color.FromArgb( 59, 59, 59 );
        }
      }

      protected override System.Drawing.Color ItemHoveredTextColor {
        get {
          return System.Drawing.Color.FromArgb( 59, 59, 59 );
        }
      }

      /// <summary>
      /// Disabled items use the lighter RGB 160, 160, 160.
      /// </summary>
      protected override System.Drawing.Color ItemDisabledTextColor {
        get {
          return System.Drawing.Color.FromArgb( 160, 160, 160 );
        }
      }

      #endregion


      #region Item background glyphs overriding

      protected override Glyph ItemNormalBackgroundGlyph {
        get {
          if ( this._itemNormalBackgroundGlyph == null ) {
            // Items at rest get a cached transparent glyph instead of a bitmap.
            this._itemNormalBackgroundGlyph = new Glyph(
                System.Drawing.Color.Transparent, "" );
          }
          return this._itemNormalBackgroundGlyph;
        }
      }

      protected override Glyph ItemHoveredBackgroundGlyph {
        get {
          if ( this._itemHoveredBackgroundGlyph == null ) {
            this._itemHoveredBackgroundGlyph = new TextureGlyph(
                Resources.NavigationBarItemBackgroundHovered,
                new System.Windows.Forms.Padding( 1, 2, 1, 1 ) );
          }
          return this._itemHoveredBackgroundGlyph;
        }
      }

      protected override Glyph ItemSelectedBackgroundGlyph {
        get {
          if ( this._itemSelectedBackgroundGlyph == null ) {
            this._itemSelectedBackgroundGlyph = new TextureGlyph(
                Resources.NavigationBarItemBackgroundPressed,
                new System.Windows.Forms.Padding( 1, 2, 1, 1 ) );
          }
          return this._itemSelectedBackgroundGlyph;
        }
      }

      protected override Glyph ItemSelectedHoveredBackgroundGlyph {
        get {
          if ( this._itemSelectedHoveredBackgroundGlyph == null ) {
            // Selected-hovered uses a top padding of 3, where hovered and selected use 2; the
            // other sides stay 1.
            this._itemSelectedHoveredBackgroundGlyph = new TextureGlyph(
                Resources.NavigationBarItemBackgroundPressedHovered,
                new System.Windows.Forms.Padding( 1, 3, 1, 1 ) );
          }
          return this._itemSelectedHoveredBackgroundGlyph;
        }
      }

      #endregion


      #region Container background glyph overriding

      /// <summary>
      /// Glyph.Empty gives the container no background of its own.
      /// </summary>
      protected override Glyph ContainerBackgroundGlyph {
        get {
          return Glyph.Empty;
        }
      }

      #endregion


    }
}
