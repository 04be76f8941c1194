/*
 * Paints a status bar size grip. Render uses the STATUS theme gripper part when a theme handle
 * exists, and otherwise falls back to the WinForms size grip.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
	[global::System.Serializable]
	public class StatusBarSizeGripperGlyph : Glyph
	{
		public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
		{
			var handle = UxThemeHandleCache.GetThemeHandle(control, "STATUS");
			
			if (handle != global::System.IntPtr.Zero)
			{
				// State 0 is passed because only the gripper part is chosen here.
				UxThemeUtilities.DrawThemeBackground(
					handle,
					g, 
					global::System.Convert.ToInt32(UxThemePart.StatusGripper),
					0,
					Control.RectangleToWindowfulParent(control, bounds));
			}
			else
			{
				RenderNonThemed(g, bounds);
			}
		}

		protected void RenderNonThemed(Graphics g, Rectangle bounds)
		{
			// Color.Transparent is passed as the grip's background color.
			ControlPaint.DrawSizeGrip(g, Color.Transparent, bounds);
		}
	}
}
