using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
    /// <summary>
    /// Classic 3D borders for the glyphs' unthemed paths, drawn with the system colours.
    /// </summary>
    public static class Border3DPainter
    {
        public static void Draw(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, Border3DStyle style)
        {
            Draw(control, g, bounds, style, (int)(Border3DSide.Left | Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom));
        }

        /// <summary>
        /// Draws only the sides given, as Border3DSide flags (for example 10 = top and bottom); the
        /// middle is left as it is.
        /// </summary>
        public static void Draw(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, Border3DStyle style, int sides)
        {
            ControlPaint.DrawBorder3D(g, bounds, style, (Border3DSide)sides);
        }
    }
}
