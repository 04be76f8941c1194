/*
 * Paints the left corner piece of the ribbon title bar so that it matches the caption beside it.
 * When the control is a RibbonTitleBarLeftCorner with an attached title bar, the theme caption is
 * drawn into a form-wide bitmap and the slice under the corner is copied in. Without a theme, a
 * solid caption colour is used, and other controls get a flat control fill. Unlike the title bar
 * glyph, the dark-over-light bottom line is drawn on every call.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System
{
	[Serializable]
	public class RibbonTitleBarLeftCornerGlyph : Glyph
	{
		private bool _Active = true;
		
		public bool Active
		{
			get
			{
				return _Active;
			}
			set
			{
				_Active = value;
			}
		}
		
		#region Overriden Methods
		
		public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
		{
			RibbonTitleBarLeftCorner ribbonCornerCaption = control as RibbonTitleBarLeftCorner;
			// This is null when the control is not a corner or has no title bar, and that case
			// leads to the plain control fill.
			FormFrameCaption ribbonCustomTitleBar = (ribbonCornerCaption != null) ? ribbonCornerCaption.RibbonCustomTitleBar : null;
			if(ribbonCustomTitleBar != null)
			{
				bool maximized = (ribbonCustomTitleBar.FormFrame.Form.WindowState == FormWindowState.Maximized);
				
				IntPtr hTheme = UxThemeHandleCache.GetThemeHandle(control, "WINDOW");
				if(hTheme != IntPtr.Zero)
				{
					Size formSize = ribbonCustomTitleBar.FormFrame.Form.Size;
					// Sized like the title bar's bitmap: the form width by the bounds height plus
					// the top frame border.
					Rectangle drawRect = new Rectangle(
						Point.Empty, 
						new Size(formSize.Width, bounds.Height + ribbonCustomTitleBar.FormFrame.TopBorder.Height)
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
						// In right-to-left layout the whole caption bitmap is mirrored
						// horizontally before the slice is taken.
						if(control.RightToLeft == RightToLeft.Yes)
						{
							bmp.RotateFlip(RotateFlipType.RotateNoneFlipX);
						}

						Rectangle sourceRect = control.ClientRectangle;
						if(!Control.IsInDesignMode)
						{
							// Maps the client area through the static Control.RectangleToScreen
							// helper, then subtracts the form location to get bitmap coordinates.
							sourceRect = Control.RectangleToScreen(control, sourceRect);
							sourceRect.Location -= (Size)ribbonCustomTitleBar.FormFrame.Form.Location;
						}
						else
						{
							// In design mode the frame's left and top border sizes stand in for
							// the form-relative offset.
							sourceRect.Location += new Size(ribbonCustomTitleBar.FormFrame.LeftBorder.Width, ribbonCustomTitleBar.FormFrame.TopBorder.Height);
						}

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
					// The fallback here is a solid caption colour, not the gradient the title bar
					// glyph uses.
					using(Brush brush = new SolidBrush(Active ? SystemColors.ActiveCaption : SystemColors.InactiveCaption))
					{
						g.FillRectangle(brush, bounds);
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

			// Rows bounds.Height-2 (dark) and bounds.Height-1 (light), measured from y 0.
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
		
		#endregion
	}
}
