/*
 * Paints the quick access toolbar placed below the ribbon as a control-coloured fill with an
 * etched 3D border drawn over it. It does not check whether visual styles are on.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class RibbonQuickAccessToolbarBelowRibbonGlyph : Glyph
    {
        #region Paint Methods

        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
        {
            using (Brush p = new SolidBrush(SystemColors.Control))
            {
                g.FillRectangle(p, bounds);
            }
            Elegant.Ui.Common.Theme.System.Border3DPainter.Draw(control, g, bounds, Border3DStyle.Etched);
        } 

        #endregion
    }
}
