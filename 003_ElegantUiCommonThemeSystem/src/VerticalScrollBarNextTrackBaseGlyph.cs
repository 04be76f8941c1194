/*
 * Base for glyphs that paint the lower track area of a vertical scroll bar in one state.
 * Subclasses supply the theme state and the unthemed drawing. With a SCROLLBAR theme handle, it
 * draws the VertDownTrack part at bounds mapped by Control.RectangleToWindowfulParent. Otherwise
 * it calls RenderNonThemed, shifted by Control.RtlCorrectionOffset for right-to-left controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
    [Serializable]
    public abstract class VerticalScrollBarNextTrackBaseGlyph : Glyph
    {
        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
        {
            IntPtr themeHandle = UxThemeHandleCache.GetThemeHandle(control, "SCROLLBAR");
            if (themeHandle != IntPtr.Zero) {
                UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(UxThemePart.VertDownTrack), Convert.ToInt32(ThemeState), Control.RectangleToWindowfulParent(control, bounds));
                return;
            }
            if (control.RightToLeft == RightToLeft.Yes) {
                g.TranslateTransform(Control.RtlCorrectionOffset, 0);
            }
            RenderNonThemed(g, bounds);
            if (control.RightToLeft == RightToLeft.Yes) {
                // The shift is undone afterwards so later drawing on the same Graphics is not
                // offset. If RenderNonThemed throws, the translation stays applied.
                g.TranslateTransform(-Control.RtlCorrectionOffset, 0);
            }
        }

        protected abstract void RenderNonThemed(Graphics g, Rectangle bounds);

        protected abstract UxThemeState ThemeState { get; }
    }
}
