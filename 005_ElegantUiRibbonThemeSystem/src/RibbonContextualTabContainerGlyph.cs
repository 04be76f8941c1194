/*
 * Draws only the left and right edges of a contextual tab container's bounds as single dark lines,
 * leaving the top, bottom and interior unpainted.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System {
    /// <summary>
    /// Represents a glyph that draws an empty RibbonTabContainer.BackgroundGlyph 
    /// </summary>
    [Serializable]
    public class RibbonContextualTabContainerGlyph : Glyph {
        #region Constructors
        public RibbonContextualTabContainerGlyph() {
        }
        #endregion

        #region Methods
        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, Boolean rtlCorrection) {
            // The pen is created per call and disposed when both lines are drawn.
            using (Pen p = new Pen(SystemColors.ControlDark)){
                // Bottom - 1 is the last pixel row inside bounds, because Bottom is exclusive.
                g.DrawLine(p, bounds.Left, bounds.Bottom - 1, bounds.Left, bounds.Top);
                // Right is exclusive too, so the right edge sits at Right - 1: bounds at x=10 with
                // width 50 gives a line at x=59.
                g.DrawLine(p, bounds.Right - 1, bounds.Bottom - 1, bounds.Right - 1, bounds.Top);
            }
        }
        #endregion
    }
}
