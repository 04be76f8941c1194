/*
 * Check box glyph for a checked box under the mouse. It maps to CheckedHovered for the
 * visual-style path and to CheckedHot for the classic renderer.
 */
using System;
using System.Drawing;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class RibbonGroupCheckBoxGlyphCheckedHovered : RibbonGroupCheckBoxGlyphBase
    {
        #region Paint Methods

        protected override void RenderNonThemed(Graphics g, Rectangle bounds)
        {
            // Only the location of bounds matters here; the glyph keeps its natural size.
            global::System.Windows.Forms.CheckBoxRenderer.DrawCheckBox(g, bounds.Location, global::System.Windows.Forms.VisualStyles.CheckBoxState.CheckedHot);
        }
        #endregion

        #region Properties

        protected override UxThemeState ThemeState { get { return UxThemeState.CheckedHovered; } }

        #endregion
    }
}
