/*
 * Draws only an etched 3D border around an image box through the shared Border3DPainter. The
 * inside is not filled, so whatever lies beneath shows through.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class RibbonGroupImageBoxGlyph : Glyph
    {
        #region Paint Methods

        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
        {
            Elegant.Ui.Common.Theme.System.Border3DPainter.Draw(control, g, bounds, Border3DStyle.Etched);
        } 

        #endregion
    }
}
