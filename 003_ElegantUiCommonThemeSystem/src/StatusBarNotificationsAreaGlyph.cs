/*
 * Paints a status bar notifications area as a Control-colored fill with a dark line along its top
 * edge.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
	[global::System.Serializable]
	public class StatusBarNotificationsAreaGlyph : Glyph
	{
		/// <summary>
		/// The line runs from bounds.X to bounds.Right at the top row.
		/// </summary>
		public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
		{
			// Fill rectangle
			g.FillRectangle(SystemBrushes.Control, bounds);
			
			// Draw line
			g.DrawLine(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Right, bounds.Y);
		}
	}
}
