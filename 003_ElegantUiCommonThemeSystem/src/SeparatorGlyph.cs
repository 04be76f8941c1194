/*
 * Fills the bounds with the system control color, then draws a one-pixel dark line on row Bottom -
 * 1. Using that row keeps the line inside the bounds instead of on the first pixel below them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
    [Serializable]
    public class SeparatorGlyph : Glyph
    {
        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
        {
            g.FillRectangle(SystemBrushes.Control, bounds);
            g.DrawLine(SystemPens.ControlDark, bounds.X, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
        }
    }
}
