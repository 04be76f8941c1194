/*
 * Radio button glyph for an unchecked, disabled button. It uses UncheckedDisabled for both the
 * visual-style part state and the classic renderer state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class RibbonGroupRadioButtonGlyphUncheckedDisabled : RibbonGroupRadioButtonGlyphBase
    {
        #region Paint Methods

        protected override void RenderNonThemed(Graphics g, Rectangle bounds)
        {
            // Only bounds.Location is passed, so the circle is not resized to fit bounds.
            RadioButtonRenderer.DrawRadioButton(g, bounds.Location, global::System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedDisabled);
        }
        #endregion

        #region Properties

        protected override UxThemeState ThemeState { get { return UxThemeState.UncheckedDisabled; } }

        #endregion
    }
}
