/*
 * Gives the popup menu separator its height from the MENU theme's separator part when a theme
 * handle exists, and otherwise from the base skin.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
    [Serializable]
    public class SystemPopupMenuSeparatorSkin : PopupMenuSeparatorSkin
    {
        public override int SeparatorHeight
        {
            get
            {
                using (Graphics graphics = Control.InvisibleDummyWindow.CreateGraphics())
                {
                    IntPtr themeHandle = UxThemeHandleCache.GetThemeHandle(Control.InvisibleDummyWindow, "MENU");
                    if (themeHandle != IntPtr.Zero)
                    {
                        Size themePartSize = UxThemeUtilities.GetThemePartSize(themeHandle, graphics, UxThemePart.MenuPopupSeparator, default(UxThemeState));
                        return themePartSize.Height;
                    }

                    return base.SeparatorHeight;
                }
            }
            // Assignments are discarded; the getter always derives the height from the theme or
            // from the base value.
            set
            {
            }
        }
    }
}
