/*
 * Draws the box behind the image of a checked ApplicationMenu toggle item in its enabled state, as
 * the MENU theme's checkbox background part or, without a theme, as a white-ish rectangle with a
 * darker border.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System {
    [Serializable]
    public class ApplicationMenuToggleButtonPressedImageDecorationNormalGlyph : Glyph {
        #region Constructors
        public ApplicationMenuToggleButtonPressedImageDecorationNormalGlyph() {
        }
        #endregion

        #region Methods
        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, Boolean rtlCorrection) {
            IntPtr themeHandle;
            themeHandle = UxThemeHandleCache.GetThemeHandle(control, "MENU");
            if(themeHandle != IntPtr.Zero) {
                // The themed box uses the Pressed state, while the disabled version of this glyph
                // uses NormalState.
                UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(UxThemePart.MenuCheckboxBackgroundPart), Convert.ToInt32(UxThemeState.Pressed), Control.RectangleToWindowfulParent(control, bounds));
            }
            else {
                this.RenderNonThemed(g, bounds);
            }
        }
        /// <summary>
        /// Overridable fallback, used when the MENU theme handle is zero.
        /// </summary>
        protected virtual void RenderNonThemed(Graphics g, Rectangle bounds) {
            // Lightest control colour across the whole bounds, then the border on top.
            g.FillRectangle(SystemBrushes.ControlLightLight, bounds);
            // A copy of the bounds struct, shrunk so the border fits.
            Rectangle rect = bounds;
            // DrawRectangle spans width+1 pixels, so a 20-wide bounds at x=0 gives a border from
            // x=0 to x=19 after this step.
            rect.Width -= 1;
            rect.Height -= 1;
            g.DrawRectangle(SystemPens.ControlDark, rect);
        }
        #endregion
    }
}
