/*
 * Paints the ribbon's custom title bar. For a RibbonCustomTitleBar, the theme's window caption is
 * rendered into an off-screen bitmap as wide as the whole form. The part chosen is maximized or
 * normal and the state is active or inactive. The slice of that bitmap lying under this control is
 * then copied into bounds. Without a theme, a horizontal caption gradient is used instead, and any
 * other control gets a flat control-coloured fill. When DrawBottomBorder is set, a two-pixel
 * dark-over-light line finishes the bottom edge.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System
{
	[Serializable]
	public class RibbonTitleBarGlyph : Glyph
	{
		private bool active = true;
		private bool drawBottomBorder = true;
		
		public bool Active
		{
			get
			{
				return active;
			}
			set
			{
				active = value;
			}
		}
		
		public bool DrawBottomBorder
		{
			get
			{
				return drawBottomBorder;
			}
			set
			{
				drawBottomBorder = value;
			}
		}
		
		#region Overriden Methods
		
		public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
		{
			// In right-to-left layout the bounds are widened by Control.RtlCorrectionOffset before
			// any painting.
			if(control.RightToLeft == RightToLeft.Yes)
			{
				bounds.Width += Control.RtlCorrectionOffset;
			}
			if(control is RibbonCustomTitleBar)
			{
				// The form's window state, size and frame borders are all reached through
				// FormFrameCaption.
				FormFrameCaption formFrameCaption = (FormFrameCaption)control;
				bool maximized = (formFrameCaption.FormFrame.Form.WindowState == FormWindowState.Maximized);
				
				IntPtr hTheme = UxThemeHandleCache.GetThemeHandle(control, "WINDOW");
				if(hTheme != IntPtr.Zero)
				{
					Size formSize = formFrameCaption.FormFrame.Form.Size;
					// The bitmap spans the full form width and the caption height plus the top
					// frame border, so the caption is drawn as for the whole window and then
					// cropped. For example, an 800-wide form, 30-high bounds and a 4-pixel top
					// border give an 800x34 bitmap.
					Rectangle drawRect = new Rectangle(
						Point.Empty, 
						new Size(formSize.Width, bounds.Height + formFrameCaption.FormFrame.TopBorder.Height)				
						);

					using(Bitmap bmp = new Bitmap(drawRect.Width, drawRect.Height))
					{
						using(Graphics gr = Graphics.FromImage(bmp))
						{
							UxThemeUtilities.DrawThemeBackground(
								hTheme, 
								gr, 
								Convert.ToInt32(maximized ? UxThemePart.WP_CAPTIONMAXIMIZED : UxThemePart.WP_CAPTION),
								Convert.ToInt32(Active ? UxThemeState.FS_ACTIVE : UxThemeState.FS_INACTIVE),
								drawRect
								);
						}							

						// At run time the client area is mapped to screen coordinates and then
						// made relative to the form's top-left corner, which gives its position
						// inside the bitmap.
						Rectangle sourceRect = control.ClientRectangle;
						if(!Control.IsInDesignMode)
						{
							sourceRect = ((Control)formFrameCaption).RectangleToScreen(sourceRect);
							sourceRect.Location -= (Size)formFrameCaption.FormFrame.Form.Location;
						}
						else
						{
							// In design mode the screen mapping is skipped, and the offset is
							// taken as the left and top frame border sizes.
							sourceRect.Location += new Size(formFrameCaption.FormFrame.LeftBorder.Width, formFrameCaption.FormFrame.TopBorder.Height);
						}

						// Copies the source slice into bounds, scaling it if the two sizes differ.
						g.DrawImage(
							bmp,
							bounds,
							sourceRect,
							GraphicsUnit.Pixel
							);
					}
				}
				else
				{
					// Without a theme, the active or inactive caption colours form a left-to-right
					// gradient. It is drawn first into a bitmap of the bounds size and then onto
					// g.
					using(Bitmap dest = new Bitmap(bounds.Width, bounds.Height))
					{
						using(Graphics dg = Graphics.FromImage(dest))
						{
							Color startcol = Active ? SystemColors.ActiveCaption : SystemColors.InactiveCaption;
							Color endcol = Active ? SystemColors.GradientActiveCaption : SystemColors.GradientInactiveCaption;
							using(Brush brush = new LinearGradientBrush(bounds, startcol, endcol, LinearGradientMode.Horizontal))
							{
								dg.FillRectangle(brush, bounds);
							}
						}
						g.DrawImage(dest, bounds);
					}
				}
			}
			else
			{
				using(Brush brush = new SolidBrush(SystemColors.Control))
				{
					g.FillRectangle(brush, bounds);
				}
			}

			// The lines use the last two rows of the height, counted from y 0, and span x 0 to
			// bounds.Right-1. For example, a height of 30 puts the dark line at row 28 and the
			// light line at row 29.
			if(DrawBottomBorder)
			{
				using(Pen pen = new Pen(SystemColors.ControlDark))
				{
					g.DrawLine(
						pen,
						new Point(0, bounds.Height - 2),
						new Point(bounds.Right-1, bounds.Height - 2)
						);
				}
				using(Pen pen = new Pen(SystemColors.ControlLightLight))
				{
					g.DrawLine(
						pen,
						new Point(0, bounds.Height - 1),
						new Point(bounds.Right-1, bounds.Height - 1)
						);
				}
			}
		}
		
		#endregion
	}
}
