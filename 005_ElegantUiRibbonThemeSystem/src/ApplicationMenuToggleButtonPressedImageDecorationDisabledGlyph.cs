/*
 * Draws the box behind the image of a checked ApplicationMenu toggle item in its disabled state,
 * as the MENU theme's checkbox background part or, without a theme, as a light rectangle with a
 * darker border.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System {
    [Serializable]
    public class ApplicationMenuToggleButtonPressedImageDecorationDisabledGlyph : Glyph {
        #region Constructors
        public ApplicationMenuToggleButtonPressedImageDecorationDisabledGlyph() {
        }
        #endregion

        #region Methods
        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, Boolean rtlCorrection) {
            IntPtr themeHandle;
            themeHandle = UxThemeHandleCache.GetThemeHandle(control, "MENU");
            if(themeHandle != IntPtr.Zero) {
                // The themed box uses NormalState, while the enabled version of this glyph uses
                // Pressed.
                UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(UxThemePart.MenuCheckboxBackgroundPart), Convert.ToInt32(UxThemeState.NormalState), Control.RectangleToWindowfulParent(control, bounds));
            }
            else {
                this.RenderNonThemed(g, bounds);
            }
        }
        /// <summary>
        /// Overridable fallback used when no MENU theme handle exists.
        /// </summary>
        protected virtual void RenderNonThemed(Graphics g, Rectangle bounds) {
            // The fill covers the whole bounds before the border is drawn on top of it.
            g.FillRectangle(SystemBrushes.ControlLight, bounds);
            // Rectangle is a struct, so changing this copy leaves bounds unchanged.
            Rectangle rect = bounds;
            // DrawRectangle covers width+1 by height+1 pixels, so shrinking by one keeps the
            // border inside: bounds of 20x20 at (0,0) give a border from 0 to 19.
            rect.Width -= 1;
            rect.Height -= 1;
            g.DrawRectangle(SystemPens.ControlDark, rect);
        }
        #endregion
    }
}
