using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;

namespace Elegant.Ui.RibbonTheme.System {
    /// <summary>
    /// Represents paint information for button items on ApplicationMenus
    /// </summary>
    [Serializable]
    public class ApplicationMenuToggleButtonNormalPaintInformation : PopupMenuToggleButtonPaintInformation {
        #region Constructors
        public ApplicationMenuToggleButtonNormalPaintInformation() {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the foreground colour of the menu item
        /// </summary>
        [XmlIgnore]
        public override Color ForegroundColor {
            // The themed case keeps the configured colour; the plain case forces the system menu
            // text colour.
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
