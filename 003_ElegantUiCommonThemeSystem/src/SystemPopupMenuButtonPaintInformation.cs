/*
 * Two paint information classes pick a popup menu button's text color, depending on whether the
 * dummy window has a MENU theme handle. With a handle, the selected one uses the menu text color
 * and the normal one its stored color. Without one, selected uses highlight text and normal uses
 * menu text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Elegant.Ui.Common.Theme.System
{
    [Serializable]
    public class SystemPopupMenuButtonSelectedPaintInformation : PopupMenuButtonPaintInformation
    {
        /// <summary>
        /// The setter still stores the value in the base class, but this getter never returns that
        /// stored value.
        /// </summary>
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

    [Serializable]
    public class SystemPopupMenuButtonNormalPaintInformation : PopupMenuButtonPaintInformation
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
