/*
 * Check box glyph for the checked box at rest. It uses CheckedNormal in both the visual-style and
 * the classic renderer paths.
 */
using System;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class RibbonGroupCheckBoxGlyphCheckedNormal : RibbonGroupCheckBoxGlyphBase
    {
        #region Paint Methods

        protected override void RenderNonThemed(global::System.Drawing.Graphics g, global::System.Drawing.Rectangle bounds)
        {
            // The box is drawn at its natural size from the top-left corner of bounds and is not
            // stretched to fill bounds.
            CheckBoxRenderer.DrawCheckBox(g, bounds.Location, global::System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);
        }
        #endregion
        #region Properties

        protected override UxThemeState ThemeState { get { return UxThemeState.CheckedNormal; } }

        #endregion
    }
}
