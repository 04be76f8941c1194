/*
 * Chooses the text color of a popup menu drop-down item in its normal and selected states,
 * checking on every read whether the invisible dummy window has a MENU theme handle. When themed,
 * the normal state keeps its stored color and the selected state uses menu text. When unthemed,
 * normal uses menu text and selected uses highlight text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Elegant.Ui.Common.Theme.System
{
    [Serializable]
    public class SystemPopupMenuDropDownNormalPaintInformation : PopupMenuDropDownPaintInformation
    {
        /// <summary>
        /// XmlIgnore keeps XmlSerializer from writing or reading this computed color.
        /// </summary>
        [XmlIgnore]
        public override Color ForegroundColor
        {
            get
            {
                if (UxThemeHandleCache.GetThemeHandle(Control.InvisibleDummyWindow, "MENU") != IntPtr.Zero)
                    return base.ForegroundColor;
                return SystemColors.MenuText;
            }
            set
            {
                base.ForegroundColor = value;
            }
        }
    }

    [Serializable]
    public class SystemPopupMenuDropDownSelectedPaintInformation : PopupMenuDropDownPaintInformation
    {
        [XmlIgnore]
        public override Color ForegroundColor
        {
            get
            {
                if (UxThemeHandleCache.GetThemeHandle(Control.InvisibleDummyWindow, "MENU") != IntPtr.Zero)
                    return SystemColors.MenuText;
                return SystemColors.HighlightText;
            }
            set
            {
                base.ForegroundColor = value;
            }
        }
    }
}
