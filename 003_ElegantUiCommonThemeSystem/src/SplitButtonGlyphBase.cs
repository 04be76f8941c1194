using System;
using System.Drawing;

namespace Elegant.Ui.Common.Theme.System
{
    /// <summary>
    /// Split button background: the BUTTON theme's push button in the state of the subclass, or the
    /// subclass's classic drawing without theme data.
    /// </summary>
    [Serializable]
    public abstract class SplitButtonGlyphBase : Glyph
    {
        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
        {
            IntPtr themeHandle = UxThemeHandleCache.GetThemeHandle(control, "BUTTON");
            if (themeHandle != IntPtr.Zero)
                UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(UxThemePart.ButtonPushButton), Convert.ToInt32(ThemeState), Control.RectangleToWindowfulParent(control, bounds));
            else
                RenderNonThemed(g, bounds);
        }

        protected abstract void RenderNonThemed(Graphics g, Rectangle bounds);

        protected abstract UxThemeState ThemeState { get; }
    }
}
