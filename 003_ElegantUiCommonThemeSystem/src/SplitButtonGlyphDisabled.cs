/*
 * Disabled split-button background. It gives SplitButtonGlyphBase the Disabled theme state, and
 * for the unthemed path it draws a disabled push button with ButtonRenderer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
    [Serializable]
    public class SplitButtonGlyphDisabled : SplitButtonGlyphBase
    {
        protected override void RenderNonThemed(Graphics g, Rectangle bounds)
        {
            ButtonRenderer.DrawButton(g, bounds, global::System.Windows.Forms.VisualStyles.PushButtonState.Disabled);
        }

        protected override UxThemeState ThemeState {
            get {
                return UxThemeState.Disabled;
            }
        }
    }
}
