/*
 * Drop-down skin for ApplicationMenus whose arrow size is measured from the MENU theme when one is
 * available, falling back to the base skin's stored size otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System {
    [Serializable]
    public class ApplicationMenuDropDownSkin : PopupMenuDropDownSkin {
        #region Properties
        public override Size DropDownArrowSize {
            get {
                // A Graphics from the invisible dummy window serves for measuring; it is created
                // even when no theme exists and is disposed when the getter returns.
                using (Graphics g = Control.InvisibleDummyWindow.CreateGraphics()) {
                    IntPtr menuHandle;
                    menuHandle = UxThemeHandleCache.GetThemeHandle(Control.InvisibleDummyWindow, "MENU");
                    if (menuHandle != IntPtr.Zero) {
                        // The themed size is that of the MENU arrow part in NormalState, so it
                        // follows the active theme rather than any stored value.
                        return UxThemeUtilities.GetThemePartSize(menuHandle, g, UxThemePart.ArrowPart, UxThemeState.NormalState);
                    }
                    else {
                        // Only in this unthemed case does the stored base value apply.
                        return base.DropDownArrowSize;
                    }
                }
            }
            // Assigned values reach the base class and show up in the getter only when no MENU
            // theme is available.
            set {
                base.DropDownArrowSize = value;
            }
        }
        #endregion

        #region Constructors
        public ApplicationMenuDropDownSkin() {
        }
        #endregion
    }
}
