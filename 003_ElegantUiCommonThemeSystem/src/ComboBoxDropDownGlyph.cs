using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
    /// <summary>
    /// Drop-down button of an editor: the COMBOBOX theme's drop-down button, or the classic combo
    /// button. Disabled, pressed (popup open) and hovered are taken from the drop-down control.
    /// </summary>
    [Serializable]
    public class ComboBoxDropDownGlyph : Glyph
    {
        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
        {
            DropDown dropDown = control as DropDown;
            bool pressed = dropDown != null && dropDown.IsPopupOpen;
            IntPtr themeHandle = UxThemeHandleCache.GetThemeHandle(control, "COMBOBOX");
            if (themeHandle != IntPtr.Zero)
            {
                UxThemeState state = !control.Enabled ? UxThemeState.ComboBoxDropDownArrowDisabled
                    : pressed ? UxThemeState.ComboBoxDropDownArrowPressed
                    : dropDown != null && dropDown.Hovered ? UxThemeState.ComboBoxDropDownArrowHovered
                    : UxThemeState.ComboBoxDropDownArrowNormal;
                UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(UxThemePart.ComboboxDropDownButton), Convert.ToInt32(state), Control.RectangleToWindowfulParent(control, bounds));
            }
            else
            {
                ControlPaint.DrawComboButton(g, bounds, !control.Enabled ? ButtonState.Inactive : pressed ? ButtonState.Pushed : ButtonState.Normal);
            }
        }
    }
}
