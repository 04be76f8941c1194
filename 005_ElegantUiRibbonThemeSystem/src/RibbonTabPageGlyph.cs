/*
 * Paints the body of a ribbon tab page. When a visual-styles theme handle for the TAB class is
 * available, the pane part is drawn through the theme. Otherwise the code falls back to a
 * control-coloured fill with a raised 3D border. In both cases a contextual colour image chosen
 * from ContextualTabType is then stretched over the bounds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System
{
	[Serializable]
	public class RibbonTabPageGlyph : Glyph
	{
		private RibbonContextualTabType _ContextualTabType = RibbonContextualTabType.None;

		#region Constructor

		public RibbonTabPageGlyph()
		{
		}

		#endregion

		public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
		{
			IntPtr hTheme = UxThemeHandleCache.GetThemeHandle(control, "TAB");
			// A zero handle means no theme data is available, which selects the classic fallback.
			if(hTheme != IntPtr.Zero)
			{
				// Draws the TABP_PANE part with state 0 into the bounds after converting them with
				// Control.RectangleToWindowfulParent.
				UxThemeUtilities.DrawThemeBackground(
					hTheme,
					g,
					Convert.ToInt32(UxThemePart.TABP_PANE),
					0,
					Control.RectangleToWindowfulParent(control, bounds)
					);
			}
			else
			{
				using(Brush backBrush = new SolidBrush(SystemColors.Control))
				{
					g.FillRectangle(backBrush, bounds);
				}
				Common.Theme.System.Border3DPainter.Draw(control, g, bounds, Border3DStyle.Raised, 10);
			}

			// Uses the same colour-to-image mapping as the expanded group glyph; the default case
			// returns, so None adds nothing over the background.
			Image image = null;
			switch(ContextualTabType)
			{
			case RibbonContextualTabType.Blue:
				image = Properties.Resources.RibbonTabPageBlue;
				break;
			case RibbonContextualTabType.Cyan:
				image = Properties.Resources.RibbonTabPageCyan;
				break;
			case RibbonContextualTabType.Green:
				image = Properties.Resources.RibbonTabPageGreen;
				break;
			case RibbonContextualTabType.Orange:
				image = Properties.Resources.RibbonTabPageOrange;
				break;
			case RibbonContextualTabType.Violet:
				image = Properties.Resources.RibbonTabPageViolet;
				break;
			case RibbonContextualTabType.Yellow:
				image = Properties.Resources.RibbonTabPageYellow;
				break;
			case RibbonContextualTabType.Red:
				image = Properties.Resources.RibbonTabPageRed;
				break;
			default:
				return;
			}
			g.DrawImage(image, bounds);
		}

		#region Properties


		public RibbonContextualTabType ContextualTabType
		{
			get
			{
				return _ContextualTabType;
			}
			set
			{
				_ContextualTabType = value;
			}
		}
		
		#endregion
		
	}
}
