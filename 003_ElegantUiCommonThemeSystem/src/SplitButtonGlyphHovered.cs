/*
 * Hovered split-button background. It gives SplitButtonGlyphBase the Hot theme state, but its
 * unthemed path has no hot look of its own and draws a Normal-state push button with
 * ButtonRenderer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
    [Serializable]
    public class SplitButtonGlyphHovered : SplitButtonGlyphBase
    {
        protected override void RenderNonThemed(Graphics g, Rectangle bounds)
        {
            ButtonRenderer.DrawButton(g, bounds, global::System.Windows.Forms.VisualStyles.PushButtonState.Normal);
        }

        protected override UxThemeState ThemeState {
            get {
                return UxThemeState.Hot;
            }
        }
    }
}
