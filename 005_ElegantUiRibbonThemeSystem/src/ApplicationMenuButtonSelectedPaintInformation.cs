/*
 * Supplies the text colour for selected button items on ApplicationMenus, taking it from system
 * colours according to whether a MENU visual-style theme is available.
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
    public class ApplicationMenuButtonSelectedPaintInformation : PopupMenuButtonPaintInformation {
        #region Constructors
        public ApplicationMenuButtonSelectedPaintInformation() {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Excluded from XmlSerializer output, since the getter derives the colour at runtime.
        /// </summary>
        [XmlIgnore]
        public override Color ForegroundColor {
            get {
                IntPtr menuHandle;

                // The getter has no control of its own, so the theme handle is looked up with the
                // shared invisible dummy window.
                menuHandle = UxThemeHandleCache.GetThemeHandle(Control.InvisibleDummyWindow, "MENU");
                // A nonzero handle means the MENU theme is in use, and the themed selection keeps
                // the normal menu text colour.
                if(menuHandle != IntPtr.Zero) {
                    return SystemColors.MenuText;
                }
                else {
                    // Without a theme, the text colour that pairs with the system highlight is
                    // used.
                    return SystemColors.HighlightText;
                }
            }
            // The value is stored in the base class; this getter returns only the two system
            // colours.
            set {
                base.ForegroundColor = value;
            }
        }
        #endregion
    }
}
