using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;

namespace Elegant.Ui.RibbonTheme.System {
    /// <summary>
    /// Represents paint information for button items on ApplicationMenus
    /// </summary>
    [Serializable]
    public class ApplicationMenuButtonNormalPaintInformation : PopupMenuButtonPaintInformation {
        #region Constructors
        public ApplicationMenuButtonNormalPaintInformation() {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the foreground colour of the menu item
        /// </summary>
        [XmlIgnore]
        public override Color ForegroundColor {
            // The invisible dummy window is used so the theme check works without a specific
            // control.
            get {
                IntPtr menuHandle;

                menuHandle = UxThemeHandleCache.GetThemeHandle(Control.InvisibleDummyWindow, "MENU");
                // When menus are themed the configured colour is kept; otherwise the system menu
                // text colour keeps text readable on a plain menu.
                if(menuHandle != IntPtr.Zero) {
                    return base.ForegroundColor;
                }
                else {
                    return SystemColors.MenuText;
                }
            }
            set {
                base.ForegroundColor = value;
            }
        }
        #endregion
    }
}
