/*
 * Resting split-button background. It gives SplitButtonGlyphBase the Normal theme state, and
 * unthemed it draws a classic button with ControlPaint rather than ButtonRenderer, unlike the
 * other state glyphs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
    [Serializable]
    public class SplitButtonGlyphNormal : SplitButtonGlyphBase
    {
        protected override void RenderNonThemed(Graphics g, Rectangle bounds)
        {
            ControlPaint.DrawButton(g, bounds, ButtonState.Normal);
        }

        protected override UxThemeState ThemeState {
            get {
                return UxThemeState.Normal;
            }
        }
    }
}
