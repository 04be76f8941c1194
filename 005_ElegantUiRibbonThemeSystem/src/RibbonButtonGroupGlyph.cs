/*
 * Draws the frame around a group of ribbon buttons. When visual styles are on, it draws only an
 * outline with one-pixel cut corners and no fill. Otherwise it fills with the control colour and
 * draws a plain square border.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class RibbonButtonGroupGlyph : Glyph
    {
        #region Paint Methods

        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
        {
            if (UxThemeUtilities.IsThemed())
            {
                using (Pen border = new Pen(SystemColors.ControlDark))
                {
                    // The polyline walks clockwise from the top left back to its start, stepping
                    // in one pixel at each corner so the four corner pixels stay unpainted. For
                    // bounds (0,0) at 20x10, the edges lie on x 0 and 19 and on y 0 and 9, each
                    // stopping one pixel short of the corners.
                    g.DrawLines(border, new Point[] {
                        new Point(bounds.Left + 1, bounds.Top),
                        new Point(bounds.Right - 2, bounds.Top),
                        new Point(bounds.Right - 2, bounds.Top + 1),
                        new Point(bounds.Right - 1, bounds.Top + 1),
                        new Point(bounds.Right - 1, bounds.Bottom - 2),
                        new Point(bounds.Right - 2, bounds.Bottom - 2),
                        new Point(bounds.Right - 2, bounds.Bottom - 1),
                        new Point(bounds.Left + 1, bounds.Bottom - 1),
                        new Point(bounds.Left + 1, bounds.Bottom - 2),
                        new Point(bounds.Left, bounds.Bottom - 2),
                        new Point(bounds.Left, bounds.Top + 1),
                        new Point(bounds.Left + 1, bounds.Top + 1),
                        new Point(bounds.Left + 1, bounds.Top)
                    });
                }
            }
            else
            {
                using (Brush b = new SolidBrush(SystemColors.Control))
                {
                    g.FillRectangle(b, bounds);
                }
                ControlPaint.DrawBorder(g, bounds, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            }
        } 

        #endregion
    }
}
