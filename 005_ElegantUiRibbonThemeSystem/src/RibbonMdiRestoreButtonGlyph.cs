/*
 * Draws the MDI restore button by supplying the WINDOW restore part and the classic Restore
 * caption button to the base glyph; when themes are off, both Render overloads move the bounds one
 * pixel left.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System {
    /// <summary>
    /// Draws a restore button icon
    /// </summary>
    [Serializable]
    public class RibbonMdiRestoreButtonGlyph : RibbonMdiButtonGlyphBase {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public RibbonMdiRestoreButtonGlyph() {
        }
        #endregion

        #region Methods
        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, Boolean rtlCorrection) {
            // The shift happens only for classic drawing, so themed output keeps the given bounds.
            if (!UxThemeUtilities.IsThemed()) {
				// Changes only the local copy of the bounds struct, never the caller's rectangle.
				bounds.X -= 1;
            }
            base.Render(control, g, bounds, rtlCorrection);
        }
        /// <summary>
        /// The device-context overload shifts the bounds the same way, so both paths draw the
        /// classic button in the same place.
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
        /// Caption button kind used by ControlPaint when unthemed.
        /// </summary>
        protected override CaptionButton CaptionButtonType {
            get { return CaptionButton.Restore; }
        }

        /// <summary>
        /// WINDOW theme part used when a theme handle exists.
        /// </summary>
        protected override UxThemePart ThemePart {
            get { return UxThemePart.WindowRestoreButtonPart; }
        }
        #endregion
    }
}
