/*
 * Draws the application button's pressed look as an antialiased ellipse filled with the dark
 * control colour and outlined in the darkest control colour.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System {
    [Serializable]
    public class ApplicationButtonGlyphPressed : Elegant.Ui.Glyph {
        #region Constructors
        public ApplicationButtonGlyphPressed() {
        }
        #endregion

        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, Boolean rtlCorrection) {
            // Saved so the finally block can hand the Graphics back in the caller's smoothing
            // mode.
            SmoothingMode oldMode = g.SmoothingMode;
            try {
                g.SmoothingMode = SmoothingMode.HighQuality;
                // One pixel smaller than bounds because a one-pixel outline around a w-wide
                // ellipse covers w+1 pixels.
                Rectangle rect = new Rectangle(bounds.Location, bounds.Size - new Size(1, 1));
                g.FillEllipse(SystemBrushes.ControlDark, rect);
                g.DrawEllipse(SystemPens.ControlDarkDark, rect);
            }
            finally {
                g.SmoothingMode = oldMode;
            }
        }

    }
}
