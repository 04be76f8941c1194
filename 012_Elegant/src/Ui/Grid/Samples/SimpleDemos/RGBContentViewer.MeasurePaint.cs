/*
 * Draws a cell whose DataValue is a Color as a filled square followed by three labelled bars, one
 * each for R, G and B, with bar length proportional to the channel value. Measure reports only a
 * height, sized for three text rows plus margins and spacing, and Paint lays the rows out with the
 * same font height and spacing. The first Paint measures the widest channel label once into static
 * state, so every bar starts at the same x.
 */
using System;
using System.Drawing;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
    partial class RGBContentViewer
    {
        #region Implementation of ICellContentViewer

        /// <summary>
        /// ICellContentViewer implementation.
        /// </summary>
        public Size Measure(Cell cell, Graphics g)
        {
            // For example, with a font height of 13 this gives 10 + 39 + 10 = 59 pixels.
            int height = _Margin * 2
                + _ChannelNameFont.Height * 3
                + _ChannelInfoVerticalSpacing * 2;

            // Width 0 leaves the horizontal size to the grid.
            return new Size(0, height);
        }
        /// <summary>
        /// ICellContentViewer implementation.
        /// </summary>
        public void Paint(Cell cell, Graphics g)
        {
            // The flag and width are static, so this runs once for all instances, on whichever
            // Graphics paints first.
            if (!_ChannelInfoChannelNameMaximumWidthMeasured)
            {
                MeasureChannelInfoChannelNameMaximumWidth(g);
                _ChannelInfoChannelNameMaximumWidthMeasured = true;
            }

            Region savedClip = g.Clip;
            // Stops drawing from spilling outside the cell; the finally block restores the
            // caller's clip even if the cast below throws.
            g.IntersectClip(cell.ContentRectangle);
            try
            {
                Color color = (Color)cell.DataValue;

                Rectangle rectangle = cell.ContentRectangle;
                
                // Square.
                Rectangle rect = rectangle;
                if (rectangle.Width >= rectangle.Height)
                {
                    rect.X += _Margin;
                    rect.Y += _Margin;
                    rect.Width = rect.Height = rectangle.Height - _Margin * 2;
                }
                else
                {
                    // A cell taller than wide gets no swatch, so the text starts at the left edge
                    // plus the margin.
                    rect.Width = 0;
                }

                using (Brush brush = new SolidBrush(color))
                {
                    g.FillRectangle(brush, rect);
                }

                // Color channel information.
                int top = rectangle.Top + _Margin;
                int left = rect.Right + _Margin;
                Point origin = new Point(left, top);
                int width = rectangle.Right - left;

                PaintChannelInfo(g, "R", Color.Red, color.R, origin, width);
                // Each row advances by font height plus spacing, matching Measure.
                origin.Y += _ChannelInfoVerticalSpacing + _ChannelNameFont.Height;
                PaintChannelInfo(g, "G", Color.Green, color.G, origin, width);
                origin.Y += _ChannelInfoVerticalSpacing + _ChannelNameFont.Height;
                PaintChannelInfo(g, "B", Color.Blue, color.B, origin, width);
            }
            finally
            {
                g.Clip = savedClip;
            }
        }

        private void PaintChannelInfo(Graphics g, string channelName, Color graphColor, byte channelValue, Point origin, int width)
        {
            g.DrawString(channelName, _ChannelNameFont, SystemBrushes.WindowText, origin);

            int left = origin.X + _ChannelInfoChannelNameMaximumWidth + _ChannelInfoGraphLeftPadding;
            int remainingWidth = width - _ChannelInfoChannelNameMaximumWidth - _ChannelInfoGraphLeftPadding;
            // Scales the value from 0–255 to the bar width and rounds up; e.g. value 128 with 102
            // pixels gives 51.2, so 52.
            int length = Convert.ToInt32(Math.Ceiling((channelValue * (remainingWidth / 255d))));

            Rectangle rect = new Rectangle(left, origin.Y, length, _ChannelNameFont.Height);

            using (Brush brush = new SolidBrush(graphColor))
            {
                g.FillRectangle(brush, rect);
            }
        }

        #endregion

        #region Private Methods

        private void MeasureChannelInfoChannelNameMaximumWidth(Graphics g)
        {
            string[] channelNames = new string[] { "R", "G", "B" };

            foreach (string channelName in channelNames)
            {
                // Rounds up so the label never overlaps the bar.
                int width = Convert.ToInt32(Math.Ceiling(g.MeasureString(channelName, _ChannelNameFont).Width));
                if (_ChannelInfoChannelNameMaximumWidth < width)
                    _ChannelInfoChannelNameMaximumWidth = width;
            }
        }

        #endregion
    }
}
