/*
 * Check box glyph for a checked box being pressed. It uses CheckedPressed in both the visual-style
 * and the classic renderer paths.
 */
using System;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class RibbonGroupCheckBoxGlyphCheckedPressed : RibbonGroupCheckBoxGlyphBase
    {
        #region Paint Methods

        protected override void RenderNonThemed(global::System.Drawing.Graphics g, global::System.Drawing.Rectangle bounds)
        {
            // Anchored at the top-left corner of bounds at the renderer's natural size; any extra
            // width or height stays unpainted.
            CheckBoxRenderer.DrawCheckBox(g, bounds.Location, global::System.Windows.Forms.VisualStyles.CheckBoxState.CheckedPressed);
        }
        #endregion
        #region Properties

        protected override UxThemeState ThemeState { get { return UxThemeState.CheckedPressed; } }

        #endregion
    }
}
