/*
 * Draws the MDI minimize button by supplying the WINDOW minimize part and the classic Minimize
 * caption button to the base glyph, moving classic drawing one pixel right.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System {
    /// <summary>
    /// Draws a minimize button icon
    /// </summary>
    [Serializable]
    public class RibbonMdiMinimizeButtonGlyph : RibbonMdiButtonGlyphBase {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public RibbonMdiMinimizeButtonGlyph() {
        }
        #endregion

        #region Methods
        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, Boolean rtlCorrection) {
            // Only unthemed drawing is shifted; themed output uses the bounds as given.
            if (!UxThemeUtilities.IsThemed()) {
                // The shift is to the right here, while the close and restore glyphs shift left;
                // bounds is a copy, so the caller's rectangle is untouched.
                bounds.X += 1;
            }
            // Only this Graphics overload is overridden here; it alone applies the shift.
            base.Render(control, g, bounds, rtlCorrection);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Caption button kind for classic drawing.
        /// </summary>
        protected override CaptionButton CaptionButtonType {
            get { return CaptionButton.Minimize; }
        }

        /// <summary>
        /// WINDOW theme part for themed drawing.
        /// </summary>
        protected override UxThemePart ThemePart {
            get { return UxThemePart.WindowMinimizeButtonPart; }
        }
        #endregion
    }
}
