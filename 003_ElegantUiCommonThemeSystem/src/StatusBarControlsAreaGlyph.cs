/*
 * Paints a status bar controls area as a Control-colored fill with a sunken 3D border drawn on
 * top.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
	[global::System.Serializable]
	public class StatusBarControlsAreaGlyph : Glyph
	{
		/// <summary>
		/// The fill comes first so the border is not painted over.
		/// </summary>
		public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
		{
			// Fill rectangle
			g.FillRectangle(SystemBrushes.Control, bounds);
			
			// Draw border
			Border3DPainter.Draw(control, g, bounds, Border3DStyle.Sunken);
		}
	}
}
