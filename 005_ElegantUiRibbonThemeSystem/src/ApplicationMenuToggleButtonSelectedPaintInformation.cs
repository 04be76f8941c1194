/*
 * Supplies the text colour for selected toggle button items on ApplicationMenus, taking one of two
 * system colours by whether a MENU visual-style theme handle can be obtained.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;

namespace Elegant.Ui.RibbonTheme.System {
    /// <summary>
    /// Represents paint information for selected button items on ApplicationMenus
    /// </summary>
    [Serializable]
    public class ApplicationMenuToggleButtonSelectedPaintInformation : PopupMenuToggleButtonPaintInformation {
        #region Constructors
        public ApplicationMenuToggleButtonSelectedPaintInformation() {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Left out of XmlSerializer output because the value is derived at runtime.
        /// </summary>
        [XmlIgnore]
        public override Color ForegroundColor {
            get {
                IntPtr menuHandle;

                // Queried with the invisible dummy window because the getter has no host control.
                menuHandle = UxThemeHandleCache.GetThemeHandle(Control.InvisibleDummyWindow, "MENU");
                if(menuHandle != IntPtr.Zero) {
                    // With a theme, selected items keep the normal menu text colour.
                    return SystemColors.MenuText;
                }
                else {
                    // Without a theme, the text colour paired with the system highlight.
                    return SystemColors.HighlightText;
                }
            }
            // The value goes to the base class; this getter never returns it.
            set {
                base.ForegroundColor = value;
            }
        }
        #endregion
    }
}
