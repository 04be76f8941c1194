/*
 * Paints the gallery box inside a ribbon group as a control-coloured fill with a one-pixel dark
 * border. It looks the same whether or not visual styles are active.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class RibbonGroupGalleryGlyph : Glyph
    {
        #region Paint Methods

        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
        {
            using (Brush b = new SolidBrush(SystemColors.Control))
            {
                g.FillRectangle(b, bounds);
            }
            ControlPaint.DrawBorder(g, bounds, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        } 

        #endregion
    }
}
