/*
 * Draws the application button's normal look as an antialiased ellipse filled with the control
 * colour and outlined in the darkest control colour.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System {
    [Serializable]
    public class ApplicationButtonGlyphNormal : Elegant.Ui.Glyph {
        #region Constructors
        public ApplicationButtonGlyphNormal() {
        }
        #endregion

        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, Boolean rtlCorrection) {
            // The caller's smoothing mode is saved here and restored in finally, so later drawing
            // on the same Graphics is not antialiased by accident.
            SmoothingMode oldMode = g.SmoothingMode;
            try {
                g.SmoothingMode = SmoothingMode.HighQuality;
                // Width and height lose one pixel so the outline fits: bounds of 20x20 give an
                // outline covering pixels 0 to 20 minus one.
                Rectangle rect = new Rectangle(bounds.Location, bounds.Size - new Size(1, 1));
                g.FillEllipse(SystemBrushes.Control, rect);
                g.DrawEllipse(SystemPens.ControlDarkDark, rect);
            }
            finally {
                g.SmoothingMode = oldMode;
            }
        }

    }
}
