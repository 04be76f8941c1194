/*
 * Supplies the grouped navigation bar's look by overriding properties and measurement methods of
 * GroupedNavigationBarPaintManagerOffice2007ThemeBase. Each visual part resolves to one of these:
 * a bitmap from the Resources class, a transparent glyph, Glyph.Empty, a fixed padding, a fixed
 * size or a fixed text color. Bitmap-backed glyphs are built lazily. Each getter checks its
 * private field, wraps the resource bitmap in a TextureGlyph on first use, and returns that same
 * instance afterwards. Several states share one bitmap or one padding field, so editing a shared
 * resource or padding changes every state that uses it. The base class decides when each member is
 * read, and nothing here depends on call order.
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
    /// Extend this class from the <see cref="GroupedNavigationBarPaintManagerOffice2007ThemeBase"/> theme base and
    /// override <see cref="Glyph"/> properties you wish to modify the theme of your grouped navigation bar.
    /// </remarks>
    public class GroupedNavigationBarPaintManager : GroupedNavigationBarPaintManagerOffice2007ThemeBase {


      #region Fields

      /// <summary>
      /// Lazy caches behind the glyph properties below. Each field stays null until its getter
      /// first runs, then holds the glyph for the life of this paint manager. The Resources
      /// properties call ResourceManager.GetObject on every read, so without these fields each
      /// paint would repeat that lookup and allocate a new TextureGlyph.
      /// </summary>
      private Glyph _GroupHeaderBackgroundNormalGlyph;
      private Glyph _GroupHeaderBackgroundHoveredGlyph;
      private Glyph _GroupHeaderBackgroundPressedGlyph;
      private Glyph _GroupHeaderBackgroundPressedHoveredGlyph;
      private Glyph _OutlookGroupHeaderBackgroundHoveredGlyph;
      private Glyph _OutlookGroupHeaderBackgroundPressedGlyph;
      private Glyph _OutlookGroupHeaderBackgroundPressedHoveredGlyph;
      private Glyph _GroupHeaderExpandButtonCollapsedGlyph;
      private Glyph _GroupHeaderExpandButtonExpandedGlyph;
      private Glyph _OutlookHeadersSplitterBackgroundGlyph;
      private Glyph _OutlookIconBarHeaderButtonBackgroundHoveredGlyph;
      private Glyph _OutlookIconBarHeaderButtonBackgroundPressedGlyph;
      private Glyph _OutlookIconBarHeaderButtonBackgroundPressedHoveredGlyph;
      private Glyph _NavigationBarBackgroundGlyph;
      private Glyph _OutlookIconBarDropDownBackgroundHoveredGlyph;
      private Glyph _OutlookIconBarDropDownBackgroundPressedGlyph;
      private Glyph _NavigationBarOutlookIconBarDropDownForegroundGlyph;
      private Glyph _MinimizeButtonBackgroundNormalGlyph;
      private Glyph _MinimizeButtonBackgroundHoveredGlyph;
      private Glyph _CloseButtonBackgroundNormalGlyph;
      private Glyph _CloseButtonBackgroundHoveredGlyph;
      private Glyph _MinimizedContentDropDownBackgroundHoveredGlyph;
      private Glyph _MinimizedContentDropDownBackgroundPressedGlyph;
      private Glyph _MinimizedContentPopupChildControlBackgroundGlyph;
      private Glyph _MinimizedContentPopupHResizerBackgroundGlyph;
      private Glyph _CaptionBackgroundGlyph;

      #endregion


      #region Control minimize button image overriding

      /// <summary>
      /// The minimize button is drawn from a left and a right image. Both are read straight from
      /// Resources on every access, with no caching here.
      /// </summary>
      protected override System.Drawing.Image MinimizeButtonLeftImage {
        get {
          return Resources.NavBarMinimizeButtonLeft;
        }
      }

      protected override System.Drawing.Image MinimizeButtonRightImage {
        get {
          return Resources.NavBarMinimizeButtonRight;
        }
      }

      /// <summary>
      /// Padding is a struct, so this returns a fresh value of 4 on every side each time. Changing
      /// it cannot affect the close button, which declares its own 4.
      /// </summary>
      protected override System.Windows.Forms.Padding MinimizeButtonPadding {
        get {
          return new System.Windows.Forms.Padding(4);
        }
      }

      #endregion


      #region Control close button image overriding

      protected override System.Drawing.Image CloseButtonImage {
        get {
          return Resources.NavBarCloseButton;
        }
      }

      protected override System.Windows.Forms.Padding CloseButtonPadding {
        get {
          return new System.Windows.Forms.Padding(4);
        }
      }

      #endregion


      #region Outlook icon bar background overriding

      /// <summary>
      /// Glyph.Empty leaves the icon bar without a background of its own. The icon bar's buttons
      /// and drop-down still get hovered and pressed textures below.
      /// </summary>
      protected override Glyph OutlookIconBarBackgroundGlyph {
        get {
          return Glyph.Empty;
        }
      }

      #endregion


      #region Outlook icon bar header button padding overriding

      /// <summary>
      /// Padding depends only on UseLargeGroupHeaderImage. With small images it is 6 left, 7 top, 6
      /// right, 7 bottom, adding 12 pixels of width and 14 of height. With large images it drops to
      /// 2 on every side, adding 4 in each direction. A null control throws NullReferenceException
      /// at the property read.
      /// </summary>
      public override System.Windows.Forms.Padding GetOutlookIconBarHeaderButtonPadding( NavigationBarOutlookIconBar control ) {
        if ( !control.UseLargeGroupHeaderImage ) {
          return new System.Windows.Forms.Padding( 6, 7, 6, 7 );
        }
        return new System.Windows.Forms.Padding( 2 );
      }

      #endregion


      #region Outlook icon bar drop-down padding overriding

      /// <summary>
      /// Every drop-down gets the same 6 on each side. The control argument is not read, so a null
      /// control is accepted.
      /// </summary>
      public override System.Windows.Forms.Padding GetOutlookIconBarDropDownPadding( NavigationBarOutlookIconBarDropDown control ) {
        return new System.Windows.Forms.Padding( 6, 6, 6, 6 );
      }

      #endregion


      #region Group header padding overriding

      /// <summary>
      /// Stored in a readonly field and returned by value, so callers get copies and cannot alter
      /// the stored padding. Expanded headers use 5 left, 9 top, 5 right, 6 bottom.
      /// </summary>
      private readonly System.Windows.Forms.Padding _groupHeaderPadding = new System.Windows.Forms.Padding( 5, 9, 5, 6 );

      protected override System.Windows.Forms.Padding GroupHeaderPadding {
        get {
          return _groupHeaderPadding;
        }
      }

      /// <summary>
      /// Minimized headers shrink each side by one pixel: 4, 8, 4, 5 against the expanded 5, 9, 5,
      /// 6.
      /// </summary>
      private readonly System.Windows.Forms.Padding _groupHeaderMinimizedPadding = new System.Windows.Forms.Padding( 4, 8, 4, 5 );

      protected override System.Windows.Forms.Padding GroupHeaderMinimizedPadding {
        get {
          return _groupHeaderMinimizedPadding;
        }
      }

      #endregion


      #region Group header background glyphs overriding

      /// <summary>
      /// One padding is shared by all four GroupHeaderBackground glyphs, despite the Normal in its
      /// name. Editing it changes the normal, hovered, pressed and pressed-hovered textures
      /// together. It is passed to each TextureGlyph constructor alongside the bitmap.
      /// </summary>
      private readonly System.Windows.Forms.Padding GroupHeaderBackgroundNormalGlyphPadding =
          new System.Windows.Forms.Padding( 4, 5, 4, 4 );

      protected override Glyph GroupHeaderBackgroundNormalGlyph {
        get {
          if ( this._GroupHeaderBackgroundNormalGlyph == null ) {
            this._GroupHeaderBackgroundNormalGlyph = new TextureGlyph(
                Resources.NavigationBarGroupHeaderBackgroundNormal,
                GroupHeaderBackgroundNormalGlyphPadding );
          }
          return this._GroupHeaderBackgroundNormalGlyph;
        }
      }

      protected override Glyph GroupHeaderBackgroundHoveredGlyph {
        get {
          if ( this._GroupHeaderBackgroundHoveredGlyph == null ) {
            this._GroupHeaderBackgroundHoveredGlyph = new TextureGlyph(
                Resources.NavigationBarGroupHeaderBackgroundHovered,
                GroupHeaderBackgroundNormalGlyphPadding );
          }
          return this._GroupHeaderBackgroundHoveredGlyph;
        }
      }

      protected override Glyph GroupHeaderBackgroundPressedGlyph {
        get {
          if ( this._GroupHeaderBackgroundPressedGlyph == null ) {
            this._GroupHeaderBackgroundPressedGlyph = new TextureGlyph(
                Resources.NavigationBarGroupHeaderBackgroundPressed,
                GroupHeaderBackgroundNormalGlyphPadding );
          }
          return this._GroupHeaderBackgroundPressedGlyph;
        }
      }

      protected override Glyph GroupHeaderBackgroundPressedHoveredGlyph {
        get {
          if ( this._GroupHeaderBackgroundPressedHoveredGlyph == null ) {
            // Built from the hovered bitmap rather than a separate pressed-hovered resource, so a
            // pressed header under the mouse looks like a hovered one. It is still a distinct
            // TextureGlyph instance with its own cache field.
            this._GroupHeaderBackgroundPressedHoveredGlyph = new TextureGlyph(
                Resources.NavigationBarGroupHeaderBackgroundHovered,
                GroupHeaderBackgroundNormalGlyphPadding );
          }
          return this._GroupHeaderBackgroundPressedHoveredGlyph;
        }
      }

      /// <summary>
      /// Shared by the three Outlook group header state glyphs. The normal state below does not use
      /// it, because it returns Glyph.Empty.
      /// </summary>
      private readonly System.Windows.Forms.Padding OutlookGroupHeaderBackgroundNormalGlyphPadding =
          new System.Windows.Forms.Padding( 4, 3, 4, 5 );

      /// <summary>
      /// There is no normal-state texture. Only hover and press give Outlook group headers a
      /// background, and they use the item background bitmaps rather than the group header bitmaps.
      /// </summary>
      protected override Glyph OutlookGroupHeaderBackgroundNormalGlyph {
        get {
          return Glyph.Empty;
        }
      }

      protected override Glyph OutlookGroupHeaderBackgroundHoveredGlyph {
        get {
          if ( this._OutlookGroupHeaderBackgroundHoveredGlyph == null ) {
            this._OutlookGroupHeaderBackgroundHoveredGlyph = new TextureGlyph(
                Resources.NavigationBarItemBackgroundHovered,
                OutlookGroupHeaderBackgroundNormalGlyphPadding );
          }
          return _OutlookGroupHeaderBackgroundHoveredGlyph;
        }
      }

      protected override Glyph OutlookGroupHeaderBackgroundPressedGlyph {
        get {
          if ( this._OutlookGroupHeaderBackgroundPressedGlyph == null ) {
            this._OutlookGroupHeaderBackgroundPressedGlyph = new TextureGlyph(
                Resources.NavigationBarItemBackgroundPressed,
                OutlookGroupHeaderBackgroundNormalGlyphPadding );
          }
          return _OutlookGroupHeaderBackgroundPressedGlyph;
        }
      }

      protected override Glyph OutlookGroupHeaderBackgroundPressedHoveredGlyph {
        get {
          if ( this._OutlookGroupHeaderBackgroundPressedHoveredGlyph == null ) {
            this._OutlookGroupHeaderBackgroundPressedHoveredGlyph = new TextureGlyph(
                Resources.NavigationBarItemBackgroundPressedHovered,
                OutlookGroupHeaderBackgroundNormalGlyphPadding );
          }
          return _OutlookGroupHeaderBackgroundPressedHoveredGlyph;
        }
      }

      #endregion


      #region Group header indent glyphs overriding

      /// <summary>
      /// The expand button glyphs take Padding.Empty and DockStyle.Fill, unlike the padded
      /// background glyphs. Collapsed and expanded each get their own bitmap and cache field.
      /// </summary>
      protected override Glyph GroupHeaderExpandButtonCollapsedGlyph {
        get {
          if ( this._GroupHeaderExpandButtonCollapsedGlyph == null ) {
            this._GroupHeaderExpandButtonCollapsedGlyph = new TextureGlyph(
                Resources.NavigationBarGroupHeaderExpandButtonCollapsed,
                System.Windows.Forms.Padding.Empty,
                System.Windows.Forms.DockStyle.Fill );
          }
          return this._GroupHeaderExpandButtonCollapsedGlyph;
        }
      }

      protected override Glyph GroupHeaderExpandButtonExpandedGlyph {
        get {
          if ( this._GroupHeaderExpandButtonExpandedGlyph == null ) {
            this._GroupHeaderExpandButtonExpandedGlyph = new TextureGlyph(
                Resources.NavigationBarGroupHeaderExpandButtonExpanded,
                System.Windows.Forms.Padding.Empty,
                System.Windows.Forms.DockStyle.Fill );
          }
          return this._GroupHeaderExpandButtonExpandedGlyph;
        }
      }

      #endregion


      #region Group header upper border line glyph overriding

      /// <summary>
      /// Reporting 0 reserves no height for the upper border line, which matches the Glyph.Empty
      /// returned for that line below.
      /// </summary>
      public override int MeasureGroupHeaderUpperBorderLineHeight( GroupedNavigationBar control ) {
        return 0;
      }

      protected override Glyph GroupHeaderUpperBorderLineGlyph {
        get {
          return Glyph.Empty;
        }
      }

      #endregion


      #region Outlook headers splitter glyphs overriding

      /// <summary>
      /// The splitter texture uses a padding of 1, 3, 1, 3 created inline, so it is not shared with
      /// any other glyph.
      /// </summary>
      protected override Glyph OutlookHeadersSplitterBackgroundGlyph {
        get {
          if ( this._OutlookHeadersSplitterBackgroundGlyph == null ) {
            this._OutlookHeadersSplitterBackgroundGlyph = new TextureGlyph(
                Resources.NavigationBarOutlookHeadersSplitterBackground,
                new System.Windows.Forms.Padding( 1, 3, 1, 3 ) );
          }
          return this._OutlookHeadersSplitterBackgroundGlyph;
        }
      }

      /// <summary>
      /// No gripper is drawn on the splitter; only its background texture appears.
      /// </summary>
      protected override Glyph OutlookHeadersSplitterGripperGlyph {
        get {
          return Glyph.Empty;
        }
      }

      /// <summary>
      /// The height is fixed at 9 regardless of the control, which is not read.
      /// </summary>
      public override int MeasureOutlookHeadersSplitterHeight( GroupedNavigationBar control ) {
        return 9;
      }

      #endregion


      #region Caption background glyphs overriding

      /// <summary>
      /// The caption padding is 1 only at the bottom, since Padding(0, 0, 0, 1) is left, top,
      /// right, bottom.
      /// </summary>
      protected override Glyph CaptionBackgroundGlyph {
        get {
          if ( this._CaptionBackgroundGlyph == null ) {
            this._CaptionBackgroundGlyph = new TextureGlyph(
                Resources.NavigationBarCaptionBackground,
                new System.Windows.Forms.Padding( 0, 0, 0, 1 ) );
          }
          return this._CaptionBackgroundGlyph;
        }
      }

      #endregion


      #region Outlook icon bar header button background hovered glyph overriding

      /// <summary>
      /// Header buttons in the icon bar have no normal background; they show a texture only when
      /// hovered or pressed.
      /// </summary>
      protected override Glyph OutlookIconBarHeaderButtonBackgroundNormalGlyph {
        get {
          return Glyph.Empty;
        }
      }

      /// <summary>
      /// Shared by the three icon bar header button glyphs. It holds the same 4, 3, 4, 5 values as
      /// the Outlook group header padding but is a separate field, so the two can be changed
      /// independently.
      /// </summary>
      private readonly System.Windows.Forms.Padding _outlookIconBarHeaderButtonBackgroundNormalGlyphPadding =
          new System.Windows.Forms.Padding( 4, 3, 4, 5 );

      protected override Glyph OutlookIconBarHeaderButtonBackgroundHoveredGlyph {
        get {
          if ( this._OutlookIconBarHeaderButtonBackgroundHoveredGlyph == null ) {
            this._OutlookIconBarHeaderButtonBackgroundHoveredGlyph = new TextureGlyph(
                Resources.NavigationBarButtonBackgroundHovered,
                _outlookIconBarHeaderButtonBackgroundNormalGlyphPadding );
          }
          return this._OutlookIconBarHeaderButtonBackgroundHoveredGlyph;
        }
      }

      protected override Glyph OutlookIconBarHeaderButtonBackgroundPressedGlyph {
        get {
          if ( this._OutlookIconBarHeaderButtonBackgroundPressedGlyph == null ) {
            this._OutlookIconBarHeaderButtonBackgroundPressedGlyph = new TextureGlyph(
                Resources.NavigationBarButtonBackgroundPressed,
                _outlookIconBarHeaderButtonBackgroundNormalGlyphPadding );
          }
          return this._OutlookIconBarHeaderButtonBackgroundPressedGlyph;
        }
      }

      protected override Glyph OutlookIconBarHeaderButtonBackgroundPressedHoveredGlyph {
        get {
          if ( this._OutlookIconBarHeaderButtonBackgroundPressedHoveredGlyph == null ) {
            // Pressed-hovered reuses the pressed bitmap, so moving the mouse over a pressed header
            // button changes nothing visible. These button bitmaps are also used by the icon bar
            // drop-down, the minimize and close buttons and the minimized content drop-down.
            this._OutlookIconBarHeaderButtonBackgroundPressedHoveredGlyph = new TextureGlyph(
                Resources.NavigationBarButtonBackgroundPressed,
                _outlookIconBarHeaderButtonBackgroundNormalGlyphPadding );
          }
          return this._OutlookIconBarHeaderButtonBackgroundPressedHoveredGlyph;
        }
      }

      #endregion


      #region Navigation bar background glygh overriding

      /// <summary>
      /// The background of the whole bar uses a padding of 1 on every side, built inline.
      /// </summary>
      protected override Glyph NavigationBarBackgroundGlyph {
        get {
          if ( this._NavigationBarBackgroundGlyph == null ) {
            this._NavigationBarBackgroundGlyph = new TextureGlyph(
                Resources.NavigationBarBackground,
                new System.Windows.Forms.Padding( 1 ) );
          }
          return this._NavigationBarBackgroundGlyph;
        }
      }

      #endregion


      #region Outlook icon bar drop-down background glyphs overriding

      /// <summary>
      /// Like the header buttons, the icon bar drop-down has no normal background. It reuses the
      /// same button bitmaps for hover and press, through its own padding field and cache fields.
      /// </summary>
      protected override Glyph OutlookIconBarDropDownBackgroundNormalGlyph {
        get {
          return Glyph.Empty;
        }
      }

      private readonly System.Windows.Forms.Padding _outlookIconBarDropDownBackgroundNormalGlyphPadding =
          new System.Windows.Forms.Padding( 4, 3, 4, 5 );

      protected override Glyph OutlookIconBarDropDownBackgroundHoveredGlyph {
        get {
          if ( this._OutlookIconBarDropDownBackgroundHoveredGlyph == null ) {
            this._OutlookIconBarDropDownBackgroundHoveredGlyph = new TextureGlyph(
                Resources.NavigationBarButtonBackgroundHovered,
                _outlookIconBarDropDownBackgroundNormalGlyphPadding );
          }
          return this._OutlookIconBarDropDownBackgroundHoveredGlyph;
        }
      }

      protected override Glyph OutlookIconBarDropDownBackgroundPressedGlyph {
        get {
          if ( this._OutlookIconBarDropDownBackgroundPressedGlyph == null ) {
            this._OutlookIconBarDropDownBackgroundPressedGlyph = new TextureGlyph(
                Resources.NavigationBarButtonBackgroundPressed,
                _outlookIconBarDropDownBackgroundNormalGlyphPadding );
          }
          return this._OutlookIconBarDropDownBackgroundPressedGlyph;
        }
      }

      /// <summary>
      /// The foreground glyph fills its area with no padding, like the expand buttons.
      /// </summary>
      protected override Glyph NavigationBarOutlookIconBarDropDownForegroundGlyph {
        get {
          if ( this._NavigationBarOutlookIconBarDropDownForegroundGlyph == null ) {
            this._NavigationBarOutlookIconBarDropDownForegroundGlyph = new TextureGlyph(
                Resources.NavigationBarOutlookIconBarDropDownForeground,
                System.Windows.Forms.Padding.Empty,
                System.Windows.Forms.DockStyle.Fill );
          }
          return this._NavigationBarOutlookIconBarDropDownForegroundGlyph;
        }
      }

      #endregion


      #region Minimize button background glyphs overriding

      /// <summary>
      /// The normal state is a transparent Glyph rather than Glyph.Empty or a bitmap. It is created
      /// once and cached like the textures.
      /// </summary>
      protected override Glyph MinimizeButtonBackgroundNormalGlyph {
        get {
          if ( this._MinimizeButtonBackgroundNormalGlyph == null ) {
            this._MinimizeButtonBackgroundNormalGlyph = new Glyph(
                System.Drawing.Color.Transparent, "" );
          }
          return this._MinimizeButtonBackgroundNormalGlyph;
        }
      }

      /// <summary>
      /// Hovered uses the shared hovered button bitmap with Padding.Empty, so the texture takes no
      /// padding at all.
      /// </summary>
      protected override Glyph MinimizeButtonBackgroundHoveredGlyph {
        get {
          if ( this._MinimizeButtonBackgroundHoveredGlyph == null ) {
            this._MinimizeButtonBackgroundHoveredGlyph = new TextureGlyph(
                Resources.NavigationBarButtonBackgroundHovered,
                System.Windows.Forms.Padding.Empty );
          }
          return this._MinimizeButtonBackgroundHoveredGlyph;
        }
      }

      #endregion


      #region Close button background glyphs overriding

      protected override Glyph CloseButtonBackgroundNormalGlyph {
        get {
          if ( this._CloseButtonBackgroundNormalGlyph == null ) {
            this._CloseButtonBackgroundNormalGlyph = new Glyph(
                System.Drawing.Color.Transparent, "" );
          }
          return this._CloseButtonBackgroundNormalGlyph;
        }
      }

      /// <summary>
      /// The close button mirrors the minimize button: transparent when normal, and the shared
      /// hovered button bitmap with no padding when hovered.
      /// </summary>
      protected override Glyph CloseButtonBackgroundHoveredGlyph {
        get {
          if ( this._CloseButtonBackgroundHoveredGlyph == null ) {
            this._CloseButtonBackgroundHoveredGlyph = new TextureGlyph(
                Resources.NavigationBarButtonBackgroundHovered,
                System.Windows.Forms.Padding.Empty );
          }
          return this._CloseButtonBackgroundHoveredGlyph;
        }
      }

      #endregion


      #region Minimized content drop-down background glyphs overriding

      /// <summary>
      /// The minimized content drop-down draws no background at rest, only when hovered or pressed.
      /// </summary>
      protected override Glyph MinimizedContentDropDownBackgroundNormalGlyph {
        get {
          return Glyph.Empty;
        }
      }

      /// <summary>
      /// This padding is uneven horizontally, 3 left and 5 right, unlike the other button paddings
      /// here. It is shared by the hovered and pressed drop-down glyphs.
      /// </summary>
      private readonly System.Windows.Forms.Padding _minimizedContentDropDownBackgroundNormalGlyphPadding =
          new System.Windows.Forms.Padding( 3, 4, 5, 4 );

      protected override Glyph MinimizedContentDropDownBackgroundHoveredGlyph {
        get {
          if ( this._MinimizedContentDropDownBackgroundHoveredGlyph == null ) {
            this._MinimizedContentDropDownBackgroundHoveredGlyph = new TextureGlyph(
                Resources.NavigationBarButtonBackgroundHovered,
                _minimizedContentDropDownBackgroundNormalGlyphPadding );
          }
          return this._MinimizedContentDropDownBackgroundHoveredGlyph;
        }
      }

      protected override Glyph MinimizedContentDropDownBackgroundPressedGlyph {
        get {
          if ( this._MinimizedContentDropDownBackgroundPressedGlyph == null ) {
            this._MinimizedContentDropDownBackgroundPressedGlyph = new TextureGlyph(
                Resources.NavigationBarButtonBackgroundPressed,
                _minimizedContentDropDownBackgroundNormalGlyphPadding );
          }
          return this._MinimizedContentDropDownBackgroundPressedGlyph;
        }
      }

      #endregion


      #region Minimized content popup child control background glyph overriding

      /// <summary>
      /// The popup child control background has its own bitmap and an inline padding of 4, 5, 4, 5.
      /// </summary>
      protected override Glyph MinimizedContentPopupChildControlBackgroundGlyph {
        get {
          if ( this._MinimizedContentPopupChildControlBackgroundGlyph == null ) {
            this._MinimizedContentPopupChildControlBackgroundGlyph = new TextureGlyph(
                Resources.NavigationBarMinimizedContentPopupChildControlBackground,
                new System.Windows.Forms.Padding( 4, 5, 4, 5 ) );
          }
          return this._MinimizedContentPopupChildControlBackgroundGlyph;
        }
      }

      #endregion


      #region Minimized content popup horizontal resizer background glyph overriding

      /// <summary>
      /// The horizontal resizer of the minimized content popup is a cached transparent glyph rather
      /// than a texture.
      /// </summary>
      protected override Glyph MinimizedContentPopupHResizerBackgroundGlyph {
        get {
          if ( this._MinimizedContentPopupHResizerBackgroundGlyph == null ) {
            this._MinimizedContentPopupHResizerBackgroundGlyph = new Glyph(
                System.Drawing.Color.Transparent, "" );
          }
          return this._MinimizedContentPopupHResizerBackgroundGlyph;
        }
      }

      #endregion


      #region Text color overriding

      /// <summary>
      /// Caption, group header and minimized drop-down text all use RGB 59, 59, 59, built on each
      /// read. Each is a separate override, so changing one leaves the other two as they are.
      /// </summary>
      protected override System.Drawing.Color CaptionTextColor {
        get {
          return System.Drawing.Color.FromArgb( 59, 59, 59 );
        }
      }

      protected override System.Drawing.Color GroupHeaderTextColor {
        get {
          return System.Drawing.Color.FromArgb( 59, 59, 59 );
        }
      }

      protected override System.Drawing.Color CaptionMinimizedContentDropDownTextColor {
        get {
          return System.Drawing.Color.FromArgb( 59, 59, 59 );
        }
      }

      #endregion


    }
}
