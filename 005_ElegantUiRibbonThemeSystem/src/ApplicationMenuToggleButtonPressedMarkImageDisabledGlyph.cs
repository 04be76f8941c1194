/*
 * Draws the check mark of a checked, disabled ApplicationMenu toggle item and reports the size it
 * needs; both the drawing and the size come from the MENU theme's checkbox part when a theme
 * handle exists, and from the CheckmarkDisabled bitmap otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System {
    [Serializable]
    public class ApplicationMenuToggleButtonPressedMarkImageDisabledGlyph : Glyph {
        #region Constructors
        public ApplicationMenuToggleButtonPressedMarkImageDisabledGlyph() {
        }
        #endregion

        #region Methods
        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, Boolean rtlCorrection) {
            IntPtr themeHandle;
            themeHandle = UxThemeHandleCache.GetThemeHandle(control, "MENU");
            if(themeHandle != IntPtr.Zero) {
                // The themed mark is drawn in the Hot state into the rectangle mapped by
                // Control.RectangleToWindowfulParent.
                UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(UxThemePart.MenuCheckboxPart), Convert.ToInt32(UxThemeState.Hot), Control.RectangleToWindowfulParent(control, bounds));
            }
            else {
                this.RenderNonThemed(g, bounds, control);
            }
        }
        /// <summary>
        /// Overridable fallback; the bitmap is drawn at its own size at bounds' top-left corner.
        /// </summary>
        protected virtual void RenderNonThemed(Graphics g, Rectangle bounds, global::System.Windows.Forms.Control control) {
            g.DrawImage(Properties.Resources.CheckmarkDisabled, bounds.Location);
        }

        #region DesiredSize
        /// <summary>
        /// Layout reads this to size the mark, so it follows the same themed-or-bitmap choice as
        /// Render.
        /// </summary>
        public override Size DesiredSize {
            get {
                // Looked up with the invisible dummy window because the property has no host
                // control.
                IntPtr menuHandle = UxThemeHandleCache.GetThemeHandle(Control.InvisibleDummyWindow, "MENU");
                if(menuHandle != IntPtr.Zero) {
                    // A Graphics is created only on the themed branch, for measuring, and disposed
                    // before returning.
                    using(Graphics g = Control.InvisibleDummyWindow.CreateGraphics()) {
                        // Measured with default(UxThemeState), the enum's zero value, not the Hot
                        // state Render draws with.
                        return UxThemeUtilities.GetThemePartSize(menuHandle, g, UxThemePart.MenuCheckboxPart, default(UxThemeState));
                    }
                }
                // Without a theme the bitmap's own size is returned, matching what RenderNonThemed
                // draws.
                return Properties.Resources.CheckmarkDisabled.Size;
            }
        }
        #endregion

        #endregion
    }
}
