/*
 * Radio button glyph for an unchecked button under the mouse. It maps to UncheckedHovered for the
 * theme path and to UncheckedHot for the classic renderer.
 */
using System;
using System.Drawing;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class RibbonGroupRadioButtonGlyphUncheckedHovered : RibbonGroupRadioButtonGlyphBase
    {
        #region Paint Methods

        protected override void RenderNonThemed(Graphics g, Rectangle bounds)
        {
            // Drawn at the renderer's natural size from the top-left of bounds.
            global::System.Windows.Forms.RadioButtonRenderer.DrawRadioButton(g, bounds.Location, global::System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedHot);
        } 
        #endregion
        #region Properties

        protected override UxThemeState ThemeState { get { return UxThemeState.UncheckedHovered; } }

        #endregion
    }
}
