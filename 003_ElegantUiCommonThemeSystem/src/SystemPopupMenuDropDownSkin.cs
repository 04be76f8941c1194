/*
 * Sizes the drop-down arrow of popup menu items from the MENU theme's check-glyph part when a
 * theme handle exists, and otherwise from the base skin's stored size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
    [Serializable]
    public class SystemPopupMenuDropDownSkin : PopupMenuDropDownSkin
    {
        public override Size DropDownArrowSize
        {
            get
            {
                // A Graphics is created and disposed on each read, so the size follows the current
                // theme every time it is asked for.
                using (Graphics graphics = Control.InvisibleDummyWindow.CreateGraphics())
                {
                    IntPtr themeHandle = UxThemeHandleCache.GetThemeHandle(Control.InvisibleDummyWindow, "MENU");
                    if (themeHandle != IntPtr.Zero)
                        return UxThemeUtilities.GetThemePartSize(themeHandle, graphics, UxThemePart.MenuPopupCheckGlyph, UxThemeState.Normal);

                    return base.DropDownArrowSize;
                }
            }
            set
            {
                base.DropDownArrowSize = value;
            }
        }
    }
}
