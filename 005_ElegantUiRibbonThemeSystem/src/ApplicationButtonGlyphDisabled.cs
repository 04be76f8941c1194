/*
 * Draws the application button's disabled look as an antialiased ellipse filled dark gray with a
 * dark outline, fitted inside the given bounds.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System {
    [Serializable]
    public class ApplicationButtonGlyphDisabled : Elegant.Ui.Glyph {
        #region Constructors
        public ApplicationButtonGlyphDisabled() {
        }
        #endregion

        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, Boolean rtlCorrection) {
            // The Graphics belongs to the caller, so its smoothing mode is saved here and restored
            // in finally.
            SmoothingMode oldMode = g.SmoothingMode;
            try {
                g.SmoothingMode = SmoothingMode.HighQuality;
                // Shrinking by one pixel keeps the outline inside bounds: a 16x16 bounds gives a
                // 15x15 ellipse whose outline spans pixels 0 through 15.
                Rectangle rect = new Rectangle(bounds.Location, bounds.Size - new Size(1, 1));
                // This brush is created here and disposed by using, unlike the shared system
                // brushes used by the other states.
                using (SolidBrush b = new SolidBrush(Color.DarkGray))
                    g.FillEllipse(b, rect);
                g.DrawEllipse(SystemPens.ControlDarkDark, rect);
            }
            finally {
                g.SmoothingMode = oldMode;
            }
        }

    }
}
