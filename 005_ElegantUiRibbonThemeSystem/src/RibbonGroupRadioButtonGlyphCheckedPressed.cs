/*
 * Radio button glyph for a checked button being pressed. It uses CheckedPressed in both the
 * visual-style and the classic renderer paths.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class RibbonGroupRadioButtonGlyphCheckedPressed : RibbonGroupRadioButtonGlyphBase
    {
        #region Paint Methods

        protected override void RenderNonThemed(Graphics g, Rectangle bounds)
        {
            // Drawn from the top-left corner of bounds at natural size; extra space in bounds
            // stays unpainted.
            RadioButtonRenderer.DrawRadioButton(g, bounds.Location, global::System.Windows.Forms.VisualStyles.RadioButtonState.CheckedPressed);
        }
        #endregion
        #region Properties

        protected override UxThemeState ThemeState { get { return UxThemeState.CheckedPressed; } }

        #endregion
    }
}
