/*
 * Radio button glyph for a checked button under the mouse. It maps to CheckedHovered for the theme
 * path and to CheckedHot for the classic renderer.
 */
using System;
using System.Drawing;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class RibbonGroupRadioButtonGlyphCheckedHovered : RibbonGroupRadioButtonGlyphBase
    {
        #region Paint Methods

        protected override void RenderNonThemed(Graphics g, Rectangle bounds)
        {
            // Only the location of bounds is used, so the glyph keeps the renderer's size.
            global::System.Windows.Forms.RadioButtonRenderer.DrawRadioButton(g, bounds.Location, global::System.Windows.Forms.VisualStyles.RadioButtonState.CheckedHot);
        }
        #endregion

        #region Properties

        protected override UxThemeState ThemeState { get { return UxThemeState.CheckedHovered; } }

        #endregion
    }
}
