/*
 * Radio button glyph for an unchecked button being pressed. It uses UncheckedPressed in both the
 * visual-style and the classic renderer paths.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class RibbonGroupRadioButtonGlyphUncheckedPressed : RibbonGroupRadioButtonGlyphBase
    {
        #region Paint Methods

        protected override void RenderNonThemed(Graphics g, Rectangle bounds)
        {
            // Only bounds.Location is used; the glyph keeps the renderer's own size.
            RadioButtonRenderer.DrawRadioButton(g, bounds.Location, global::System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedPressed);
        }
        #endregion
        #region Properties

        protected override UxThemeState ThemeState { get { return UxThemeState.UncheckedPressed; } }

        #endregion
    }
}
