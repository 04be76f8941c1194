/*
 * Paints a status-bar button group as a rectangle filled with the system Control colour and
 * outlined in ControlDark, ignoring the control and rtlCorrection arguments.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Control = Elegant.Ui.Control;
using VisualStyles = System.Windows.Forms.VisualStyles;

namespace Elegant.Ui.RibbonTheme.System
{
  [Serializable()]
  public class StatusBarButtonGroupGlyph : Glyph
  {
    public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
    {
      using (Brush b=new SolidBrush(SystemColors.Control))
      {
        g.FillRectangle(b,bounds);
      }
      // The border is drawn after the fill so that it stays visible on top.
      ControlPaint.DrawBorder(g,bounds,SystemColors.ControlDark,ButtonBorderStyle.Solid);
    }
  }
}
