using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;

namespace Elegant.Ui.RibbonTheme.System {
    /// <summary>
    /// Represents paint information for drop-down items on ApplicationMenus
    /// </summary>
    [Serializable]
    public class ApplicationMenuDropDownNormalPaintInformation : PopupMenuDropDownPaintInformation {
        #region Constructors
        public ApplicationMenuDropDownNormalPaintInformation() {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the foreground colour of the menu item
        /// </summary>
        [XmlIgnore]
        public override Color ForegroundColor {
            // Keeps the configured colour when menus are themed and uses the system menu text
            // colour otherwise.
            get {
                IntPtr menuHandle;

                menuHandle = UxThemeHandleCache.GetThemeHandle(Control.InvisibleDummyWindow, "MENU");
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
