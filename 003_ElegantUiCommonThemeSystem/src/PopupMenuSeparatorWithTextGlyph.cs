/*
 * Draws the band behind a titled popup menu separator with GDI+ alone, whatever the theme: a
 * control-colored fill framed by system-color lines.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
    [Serializable]
    public class PopupMenuSeparatorWithTextGlyph : Glyph
    {
        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
        {
            g.FillRectangle(SystemBrushes.Control, bounds);

            // A dark line on the top row with a light line just below it gives the upper edge a
            // two-tone look. The remaining three edges use the dark pen alone.
            g.DrawLine(SystemPens.ControlDark,
                bounds.X, bounds.Y,
                bounds.Right, bounds.Y);
            g.DrawLine(SystemPens.ControlLight,
                bounds.X, bounds.Y + 1,
                bounds.Right, bounds.Y + 1);

            g.DrawLine(SystemPens.ControlDark,
                bounds.X, bounds.Bottom,
                bounds.Right, bounds.Bottom);

            g.DrawLine(SystemPens.ControlDark,
                bounds.X, bounds.Y,
                bounds.X, bounds.Bottom);
            g.DrawLine(SystemPens.ControlDark,
                bounds.Right - 1, bounds.Y,
                bounds.Right - 1, bounds.Bottom);
        }
    }
}
