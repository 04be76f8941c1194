/*
 * Draws the drop-down arrow of an enabled ApplicationMenu item, through the MENU theme's arrow
 * part when themed and through one of two bitmaps otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System {
    [Serializable]
    public class ApplicationMenuDropDownArrowGlyphNormal : Glyph {
        #region Constructors
        public ApplicationMenuDropDownArrowGlyphNormal() {
        }
        #endregion

        #region Methods
        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, Boolean rtlCorrection) {
            IntPtr themeHandle;
            themeHandle = UxThemeHandleCache.GetThemeHandle(control, "MENU");
            if(themeHandle != IntPtr.Zero) {
                // The themed arrow always uses NormalState, whatever the host's focus or popup
                // state.
                UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(UxThemePart.ArrowPart), Convert.ToInt32(UxThemeState.NormalState), Control.RectangleToWindowfulParent(control, bounds));
            }
            else {
                // The control is passed on because the fallback picks its bitmap from the
                // control's state.
                this.RenderNonThemed(g, bounds, control);
            }
        }
        /// <summary>
        /// Overridable fallback used only when no MENU theme handle exists.
        /// </summary>
        protected virtual void RenderNonThemed(Graphics g, Rectangle bounds, global::System.Windows.Forms.Control control) {
            DropDown dd;

            // This cast throws InvalidCastException if the glyph is rendered for a control that is
            // not a DropDown; the themed path needs no cast.
            dd = (DropDown)control;

            // The selected bitmap is shown while the drop-down has focus or its popup is open, the
            // normal bitmap otherwise; it is drawn at bounds' top-left, unscaled.
            g.DrawImage(dd.Focused || dd.IsPopupOpen ? Properties.Resources.PopupMenuDropDownArrowSelected : Properties.Resources.PopupMenuDropDownArrowNormal, bounds.Location);
        }
        #endregion
    }
}
