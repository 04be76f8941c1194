/*
 * Draws the check mark of a checked, enabled ApplicationMenu toggle item and reports its desired
 * size, using the MENU theme's checkbox part when a theme handle exists and the Checkmark bitmap
 * otherwise, so drawing and measuring make the same choice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System {
    [Serializable]
    public class ApplicationMenuToggleButtonPressedMarkImageNormalGlyph : Glyph {
        #region Constructors
        public ApplicationMenuToggleButtonPressedMarkImageNormalGlyph() {
        }
        #endregion

        #region Methods
        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, Boolean rtlCorrection) {
            IntPtr themeHandle;
            themeHandle = UxThemeHandleCache.GetThemeHandle(control, "MENU");
            if(themeHandle != IntPtr.Zero) {
                // The themed mark uses NormalState and is drawn into the rectangle mapped by
                // Control.RectangleToWindowfulParent.
                UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(UxThemePart.MenuCheckboxPart), Convert.ToInt32(UxThemeState.NormalState), Control.RectangleToWindowfulParent(control, bounds));
            }
            else {
                // Falls back to the bitmap when the MENU theme handle is zero.
                this.RenderNonThemed(g, bounds, control);
            }
        }
        /// <summary>
        /// Overridable fallback that draws the bitmap unscaled at the top-left of bounds.
        /// </summary>
        protected virtual void RenderNonThemed(Graphics g, Rectangle bounds, global::System.Windows.Forms.Control control) {
            g.DrawImage(Properties.Resources.Checkmark, bounds.Location);
        }

        #region DesiredSize
        /// <summary>
        /// Size used for layout; it comes from the same source Render draws from.
        /// </summary>
        public override Size DesiredSize {
            get {
                // The invisible dummy window serves as the control for the theme lookup, since a
                // property getter has none.
                IntPtr menuHandle = UxThemeHandleCache.GetThemeHandle(Control.InvisibleDummyWindow, "MENU");
                if(menuHandle != IntPtr.Zero) {
                    // The measuring Graphics exists only on the themed branch and is disposed on
                    // return.
                    using(Graphics g = Control.InvisibleDummyWindow.CreateGraphics()) {
                        // Measured with default(UxThemeState), the enum's zero value, while Render
                        // draws in NormalState.
                        return UxThemeUtilities.GetThemePartSize(menuHandle, g, UxThemePart.MenuCheckboxPart, default(UxThemeState));
                    }
                }
                // Without a theme the size of the Checkmark bitmap is returned, which is the image
                // RenderNonThemed draws.
                return Properties.Resources.Checkmark.Size;
            }
        }
        #endregion

        #endregion
    }
}
