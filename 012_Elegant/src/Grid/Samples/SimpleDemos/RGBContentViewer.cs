/*
 * Paints a color cell as a square swatch followed by three labelled bars whose lengths scale with
 * the red, green and blue channels. Measure sets the row height to fit three text lines. Paint
 * measures the widest channel label once into static fields shared by all instances, clips to the
 * cell and draws the swatch. It then calls PaintChannelInfo for each channel, moving one font line
 * plus spacing lower each time.
 */
using System;
using System.Drawing;
using Elegant.Grid;


namespace Elegant.Grid.Samples.SimpleDemos
{
	public class RGBContentViewer : ICellContentViewer
	{
		#region Fonts
		private static readonly Font _ChannelNameFont = new Font( "Tahoma", 8f );
		#endregion

		#region Constants
		private static readonly int _ChannelInfoVerticalSpacing = 5;
		private static readonly int _ChannelInfoGraphLeftPadding = 5;
		private static readonly int _Margin = 5;
		#endregion

		#region CalculatedValues
		private static bool _ChannelInfoChannelNameMaximumWidthMeasured = false;
		private static int _ChannelInfoChannelNameMaximumWidth = 0;
		#endregion

		public Size Measure( Cell cell, Graphics g )
		{
			// Margins top and bottom plus three lines and two gaps: with a 13-pixel font, 10 + 39
			// + 10 = 59; only the height is given, width stays 0.
			int height = _Margin * 2 + _ChannelNameFont.Height * 3 + _ChannelInfoVerticalSpacing * 2;
			return new Size( 0, height );
		}
		private void MeasureChannelInfoChannelNameMaximumWidth( Graphics g )
		{
			string[] channelNames = new string[]{ "R", "G", "B" };
			foreach( string channelName in channelNames )
			{
				int width = Convert.ToInt32( Math.Ceiling( g.MeasureString( channelName, _ChannelNameFont ).Width ) );
				if( _ChannelInfoChannelNameMaximumWidth < width )
				{
					_ChannelInfoChannelNameMaximumWidth = width;
				}
			}
		}

		public void Paint( Cell cell, Graphics g )
		{
			if( !_ChannelInfoChannelNameMaximumWidthMeasured )
			{
				MeasureChannelInfoChannelNameMaximumWidth( g );
				_ChannelInfoChannelNameMaximumWidthMeasured = true;
			}
			
			// The previous clip is restored in finally, so later drawing is not confined to this
			// cell even if the value cast throws.
			Region oldClip = g.Clip;
			g.IntersectClip( cell.ContentRectangle );

			try
			{
				Color cellValue = (Color)cell.DataValue;

				Rectangle rect = cell.ContentRectangle;
		
				Rectangle colorRect = rect;
				// A wide cell gets a square swatch of side height − 10; e.g. a 120×59 rectangle
				// gives a 49-pixel square with the text starting 59 pixels in. A tall cell gets no
				// swatch and the text starts one margin in.
				if( rect.Width >= rect.Height )
				{
					colorRect.X += _Margin;
					colorRect.Y += _Margin;
					colorRect.Width = colorRect.Height = rect.Height - _Margin * 2;
				}
				else
				{
					colorRect.Width = 0;
				}

				using( Brush brush = new SolidBrush( cellValue ) )
				{
					g.FillRectangle( brush, colorRect );
				}

				int nextY = rect.Top + _Margin;
				int nextX = colorRect.Right + _Margin;

				Point channelOrigin = new Point( nextX, nextY );
				int availableWidth = rect.Right - nextX;

				PaintChannelInfo( g, "R", Color.Red, cellValue.R, channelOrigin, availableWidth );
				channelOrigin.Y += _ChannelInfoVerticalSpacing + _ChannelNameFont.Height;

				PaintChannelInfo( g, "G", Color.Green, cellValue.G, channelOrigin, availableWidth );
				channelOrigin.Y += _ChannelInfoVerticalSpacing + _ChannelNameFont.Height;

				PaintChannelInfo( g, "B", Color.Blue, cellValue.B, channelOrigin, availableWidth );
			}
			finally
			{
				g.Clip = oldClip;
			}

		}
		private void PaintChannelInfo( Graphics g, string channelName, Color graphColor, byte channelValue, Point origin, int width )
		{
			g.DrawString( channelName, _ChannelNameFont, SystemBrushes.WindowText, origin );

			// Bars start after the widest label so all three line up, whatever the width of the
			// current label.
			int graphLeftX = origin.X + _ChannelInfoChannelNameMaximumWidth + _ChannelInfoGraphLeftPadding;
			int graphMaximumWidth = width - _ChannelInfoChannelNameMaximumWidth - _ChannelInfoGraphLeftPadding;
			// Scales the 0..255 channel onto the space left: with 40 pixels free, 255 gives 40 and
			// 128 gives ceil(20.08) = 21.
			int graphWidth = Convert.ToInt32( Math.Ceiling( channelValue * ( graphMaximumWidth / 255.0 ) ) );

			Rectangle graphRect = new Rectangle( graphLeftX, origin.Y, graphWidth, _ChannelNameFont.Height );
			using( Brush brush = new SolidBrush( graphColor ) )
			{
				g.FillRectangle( brush, graphRect );
			}
		}

	}
}
