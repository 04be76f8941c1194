/*
 * Paints the expanded view of a ribbon group. It fills the bounds with the light control colour
 * while hovered and the plain control colour otherwise, then draws an etched 3D border, then
 * stretches an optional contextual colour image over the same bounds. Hovered and
 * ContextualTabType are plain settable state read on every Render call, so callers set them before
 * rendering.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Elegant.Ui.RibbonTheme;

namespace Elegant.Ui.RibbonTheme.System
{
	[Serializable]
	public class RibbonGroupExpandedGlyph: Glyph
	{
		private bool _Hovered = false;
		private RibbonContextualTabType _ContextualTabType = RibbonContextualTabType.None;

		#region Constructor

		public RibbonGroupExpandedGlyph()
		{
		}

		#endregion
		
		public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
		{
			using(Brush backBrush = new SolidBrush(Hovered ? SystemColors.ControlLight : SystemColors.Control))
			{
				g.FillRectangle(backBrush, bounds);
			}
			// The border goes on after the fill so that the fill does not cover it.
			Common.Theme.System.Border3DPainter.Draw(control, g, bounds, Border3DStyle.Etched);

			// The colour image is drawn last and lies over both the fill and the border.
			PaintContextualColor(g, bounds);
		}

		#region Properties
		
		public bool Hovered
		{
			get
			{
				return _Hovered;
			}
			set
			{
				_Hovered = value;
			}
		}
		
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

		#region Protected members

		/// <summary>
		/// Maps each colour except None to a bundled resource image and stretches it over bounds;
		/// None, or any value not listed, returns without drawing anything.
		/// </summary>
		protected void PaintContextualColor(Graphics g, Rectangle bounds)
		{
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
		
		#endregion
	}
}
