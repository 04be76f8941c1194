/*
 * Check box glyph for an unchecked box being pressed. It uses UncheckedPressed in both the
 * visual-style and the classic renderer paths.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class RibbonGroupCheckBoxGlyphUncheckedPressed : RibbonGroupCheckBoxGlyphBase
    {
        #region Paint Methods

        protected override void RenderNonThemed(Graphics g, Rectangle bounds)
        {
            // Draws at the renderer's natural glyph size from the top-left of bounds, not scaled
            // to bounds.
            CheckBoxRenderer.DrawCheckBox(g, bounds.Location, global::System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedPressed);
        }
        #endregion
        #region Properties

        protected override UxThemeState ThemeState { get { return UxThemeState.UncheckedPressed; } }

        #endregion
    }
}
