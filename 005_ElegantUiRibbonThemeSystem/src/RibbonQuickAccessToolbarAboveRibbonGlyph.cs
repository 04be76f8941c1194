/*
 * Glyph for the quick access toolbar placed above the ribbon. Render has an empty body, so this
 * glyph paints nothing in any theme or bounds.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class RibbonQuickAccessToolbarAboveRibbonGlyph : TextureGlyph
    {
        #region Paint Methods

        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
        {
        } 

        #endregion
    }
}
