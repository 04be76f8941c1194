/*
 * Draws the MDI close button by supplying the WINDOW close part and the classic Close caption
 * button to the base glyph, and shifts both Render overloads one pixel left when themes are off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System {
    /// <summary>
    /// Draws a close icon
    /// </summary>
    [Serializable]
    public class RibbonMdiCloseButtonGlyph : RibbonMdiButtonGlyphBase {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public RibbonMdiCloseButtonGlyph() {
        }
        #endregion

        #region Methods
        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, Boolean rtlCorrection) {
			// The shift applies only to classic drawing; themed drawing keeps the given bounds.
			if (!UxThemeUtilities.IsThemed()) {
				// bounds is a struct parameter, so moving it here does not change the caller's
				// rectangle.
				bounds.X -= 1;
			}
			base.Render(control, g, bounds, rtlCorrection);
        }
        /// <summary>
        /// The device-context overload applies the same one-pixel left shift before calling the
        /// base.
        /// </summary>
        public override void Render(global::System.Windows.Forms.Control control, IntPtr hdc, Rectangle bounds) {
            if(!UxThemeUtilities.IsThemed()) {
                bounds.X -= 1;
            }
            base.Render(control, hdc, bounds);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Caption button kind used on the unthemed path.
        /// </summary>
        protected override CaptionButton CaptionButtonType {
            get { return CaptionButton.Close; }
        }

        /// <summary>
        /// WINDOW theme part used on the themed path.
        /// </summary>
        protected override UxThemePart ThemePart {
            get { return UxThemePart.WindowCloseButtonPart; }
        }
        #endregion
    }
}
