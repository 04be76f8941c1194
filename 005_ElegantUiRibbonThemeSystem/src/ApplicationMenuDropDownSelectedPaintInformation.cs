/*
 * Supplies the text colour for selected drop-down items on ApplicationMenus, choosing between two
 * system colours by whether a MENU visual-style theme handle can be obtained.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;

namespace Elegant.Ui.RibbonTheme.System {
    /// <summary>
    /// Represents paint information for selected drop-down items on ApplicationMenus
    /// </summary>
    [Serializable]
    public class ApplicationMenuDropDownSelectedPaintInformation : PopupMenuDropDownPaintInformation {
        #region Constructors
        public ApplicationMenuDropDownSelectedPaintInformation() {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Kept out of XmlSerializer output because the colour is worked out at runtime.
        /// </summary>
        [XmlIgnore]
        public override Color ForegroundColor {
            get {
                IntPtr menuHandle;

                // The invisible dummy window stands in for a real control, since a property getter
                // has none.
                menuHandle = UxThemeHandleCache.GetThemeHandle(Control.InvisibleDummyWindow, "MENU");
                if(menuHandle != IntPtr.Zero) {
                    // A themed menu keeps the normal menu text colour on selected items.
                    return SystemColors.MenuText;
                }
                else {
                    // Without a theme, selected items use the text colour paired with the system
                    // highlight.
                    return SystemColors.HighlightText;
                }
            }
            // Stored in the base class; the getter above returns system colours only.
            set {
                base.ForegroundColor = value;
            }
        }
        #endregion
    }
}
