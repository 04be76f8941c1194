/*
 * Draws the application button's hovered look as an antialiased ellipse filled with the lightest
 * control colour and outlined in the darkest one.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System {
    [Serializable]
    public class ApplicationButtonGlyphHovered : Elegant.Ui.Glyph {
        #region Constructors
        public ApplicationButtonGlyphHovered() {
        }
        #endregion

        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, Boolean rtlCorrection) {
            SmoothingMode oldMode = g.SmoothingMode;
            try {
                // One pixel smaller than bounds, so the one-pixel outline's right and bottom edges
                // still land inside bounds.
                Rectangle rect = new Rectangle(bounds.Location, bounds.Size - new Size(1, 1));
                g.SmoothingMode = SmoothingMode.HighQuality;
                // SystemBrushes and SystemPens are shared system objects, so they are used without
                // creating or disposing anything.
                g.FillEllipse(SystemBrushes.ControlLightLight, rect);
                g.DrawEllipse(SystemPens.ControlDarkDark, rect);
            }
            finally {
                // Runs even if drawing throws, so the caller's Graphics keeps its smoothing mode.
                g.SmoothingMode = oldMode;
            }
        }

    }
}
