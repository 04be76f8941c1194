/*
 * Draws the drop-down arrow of a disabled ApplicationMenu item, using the MENU theme's arrow part
 * when a theme handle exists and a bitmap otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System {
    [Serializable]
    public class ApplicationMenuDropDownArrowGlyphDisabled : Glyph {
        #region Constructors
        public ApplicationMenuDropDownArrowGlyphDisabled() {
        }
        #endregion

        #region Methods
        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, Boolean rtlCorrection) {
            IntPtr themeHandle;
            // A zero handle from the cache selects the non-themed path below.
            themeHandle = UxThemeHandleCache.GetThemeHandle(control, "MENU");
            if(themeHandle != IntPtr.Zero) {
                // The theme arrow is drawn in the Hot state, into the rectangle produced by
                // Control.RectangleToWindowfulParent rather than the raw bounds.
                UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(UxThemePart.ArrowPart), Convert.ToInt32(UxThemeState.Hot), Control.RectangleToWindowfulParent(control, bounds));
            }
            else {
                this.RenderNonThemed(g, bounds);
            }
        }
        /// <summary>
        /// Overridable fallback for when no theme is available.
        /// </summary>
        protected virtual void RenderNonThemed(Graphics g, Rectangle bounds) {
            // Only the top-left corner of bounds is used; the bitmap is drawn at its own size.
            g.DrawImage(Properties.Resources.PopupMenuDropDownArrowDisabled, bounds.Location);
        }
        #endregion
    }
}
