/*
 * Draws a vertical group separator as two one-pixel lines, dark then light, in the two leftmost
 * columns of bounds. The rest of the width is left unpainted, whether or not visual styles are on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class RibbonGroupSeparatorGlyph : Glyph
    {
        #region Paint Methods

        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
        {
            using (Pen p1 = new Pen(SystemColors.ControlDark))
            {
                g.DrawLine(p1, bounds.Left, bounds.Bottom, bounds.Left, bounds.Top);
            }

            using (Pen p2 = new Pen(SystemColors.ControlLightLight))
            {
                // Shifted one column right so that it sits beside the dark line rather than over
                // it.
                g.DrawLine(p2, bounds.Left + 1, bounds.Bottom, bounds.Left + 1, bounds.Top);
            }
        } 

        #endregion
    }
}
