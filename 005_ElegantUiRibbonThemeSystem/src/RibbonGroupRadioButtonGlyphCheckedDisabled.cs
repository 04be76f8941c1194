/*
 * Radio button glyph for the checked, disabled state. It uses CheckedDisabled for both the
 * visual-style part state and the classic RadioButtonRenderer state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class RibbonGroupRadioButtonGlyphCheckedDisabled : RibbonGroupRadioButtonGlyphBase
    {
        #region Paint Methods

        protected override void RenderNonThemed(Graphics g, Rectangle bounds)
        {
            // The circle is drawn at its natural size from the top-left of bounds; the rest of
            // bounds is untouched.
            RadioButtonRenderer.DrawRadioButton(g, bounds.Location, global::System.Windows.Forms.VisualStyles.RadioButtonState.CheckedDisabled);
        }
        #endregion
        #region Properties

        protected override UxThemeState ThemeState { get { return UxThemeState.CheckedDisabled; } }

        #endregion
    }
}
