/*
 * Pressed split-button background. It gives SplitButtonGlyphBase the Pressed theme state, and for
 * the unthemed path it draws a pressed push button with ButtonRenderer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
    [Serializable]
    public class SplitButtonGlyphPressed : SplitButtonGlyphBase
    {
        protected override void RenderNonThemed(Graphics g, Rectangle bounds)
        {
            ButtonRenderer.DrawButton(g, bounds, global::System.Windows.Forms.VisualStyles.PushButtonState.Pressed);
        }

        protected override UxThemeState ThemeState {
            get {
                return UxThemeState.Pressed;
            }
        }
    }
}
