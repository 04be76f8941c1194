/*
 * Gives a popup menu toggle button's normal text color, checked on each read. It is the stored
 * color when the invisible dummy window has a MENU theme handle, and the system menu text color
 * otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Elegant.Ui.Common.Theme.System
{
    [Serializable]
    public class SystemPopupMenuToggleButtonNormalPaintInformation : PopupMenuToggleButtonPaintInformation
    {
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
}
