/*
 * Paints the highlight behind the selected ApplicationMenu item, as the MENU theme's popup item
 * part in its Hot state when themed, or as a plain filled rectangle otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System {
    [Serializable]
    public class ApplicationMenuItemSelectionGlyph : Glyph {
        #region Constructors
        public ApplicationMenuItemSelectionGlyph() {
        }
        #endregion

        #region Methods
        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, Boolean rtlCorrection) {
            IntPtr themeHandle;
            // The theme handle is looked up for the host control; zero sends drawing to the
            // non-themed fallback.
            themeHandle = UxThemeHandleCache.GetThemeHandle(control, "MENU");
            if(themeHandle != IntPtr.Zero) {
                // Bounds are mapped through Control.RectangleToWindowfulParent before the theme
                // part is drawn.
                UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(UxThemePart.MenuPopupItemPart), Convert.ToInt32(UxThemeState.Hot), Control.RectangleToWindowfulParent(control, bounds));
            }
            else {
                this.RenderNonThemed(g, bounds);
            }
        }
        /// <summary>
        /// Overridable fallback used when no MENU theme handle exists.
        /// </summary>
        protected virtual void RenderNonThemed(Graphics g, Rectangle bounds) {
            // The whole bounds is filled with the system menu highlight colour, with no border.
            g.FillRectangle(SystemBrushes.MenuHighlight, bounds);
        }
        #endregion
    }
}
