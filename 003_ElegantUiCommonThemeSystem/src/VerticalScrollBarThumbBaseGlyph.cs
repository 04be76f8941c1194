/*
 * Paints a vertical scroll bar thumb either on a Graphics or directly on a device context handle.
 * Both overloads draw the SCROLLBAR theme's VertThumb part in the subclass's ThemeState when a
 * theme handle exists. Without one, the Graphics overload draws a classic button in the subclass's
 * ButtonState, shifted for right-to-left controls. The handle overload instead uses
 * DrawFrameControl.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
    [Serializable]
    public abstract class VerticalScrollBarThumbBaseGlyph : Glyph
    {
        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
        {
            IntPtr themeHandle = UxThemeHandleCache.GetThemeHandle(control, "SCROLLBAR");
            if (themeHandle != IntPtr.Zero) {
                // This overload maps bounds to a windowed parent before themed drawing, while the
                // handle overload passes bounds unchanged.
                UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(UxThemePart.VertThumb), Convert.ToInt32(ThemeState), Control.RectangleToWindowfulParent(control, bounds));
                return;
            }
            if (control.RightToLeft == RightToLeft.Yes) {
                g.TranslateTransform(Control.RtlCorrectionOffset, 0);
            }
            ControlPaint.DrawButton(g, bounds, ButtonState);
            if (control.RightToLeft == RightToLeft.Yes) {
                // Reverses the right-to-left shift so the Graphics is left as it was received.
                g.TranslateTransform(-Control.RtlCorrectionOffset, 0);
            }
        }

        public override void Render(global::System.Windows.Forms.Control control, IntPtr hdc, Rectangle bounds)
        {
            IntPtr themeHandle = UxThemeHandleCache.GetThemeHandle(control, "SCROLLBAR");
            WinApi.RECT rect = new WinApi.RECT(bounds);
            if (themeHandle != IntPtr.Zero) {
                // The same rect is passed for both rectangle arguments.
                UxThemeUtilities.DrawThemeBackground(themeHandle, hdc, Convert.ToInt32(UxThemePart.VertThumb), Convert.ToInt32(ThemeState), ref rect, ref rect);
                return;
            }
            // This path ignores ButtonState and right-to-left layout and always draws a plain
            // push-button frame, so every state looks the same here.
            WinApi.DrawFrameControl(hdc, ref rect, WinApi.DFC_BUTTON, WinApi.DFCS_BUTTONPUSH);
        }

        protected abstract UxThemeState ThemeState { get; }

        protected abstract ButtonState ButtonState { get; }
    }
}
