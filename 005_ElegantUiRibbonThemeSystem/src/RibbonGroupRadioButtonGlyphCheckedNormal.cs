/*
 * Radio button glyph for the checked state at rest. It uses CheckedNormal in both the visual-style
 * and the classic renderer paths.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class RibbonGroupRadioButtonGlyphCheckedNormal : RibbonGroupRadioButtonGlyphBase
    {
        #region Paint Methods

        protected override void RenderNonThemed(Graphics g, Rectangle bounds)
        {
            // Anchored at the top-left of bounds at the renderer's natural size, not scaled to
            // bounds.
            RadioButtonRenderer.DrawRadioButton(g, bounds.Location, global::System.Windows.Forms.VisualStyles.RadioButtonState.CheckedNormal);
        }
        #endregion
        #region Properties

        protected override UxThemeState ThemeState { get { return UxThemeState.CheckedNormal; } }

        #endregion
    }
}
