/*
 * Draws a left- or right-pointing arrow bitmap centred in the bounds. Right picks the direction
 * and Enabled picks the normal or disabled resource, giving four possible images.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class HorizontalArrowGlyph : Glyph
    {
        #region Fields

        /// <summary>
        /// Both flags start true, so a new instance draws the enabled right arrow.
        /// </summary>
        private bool _Enabled = true;
        private bool _Right = true;

        #endregion

        #region Paint Methods

        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
        {
            Bitmap arrow = Enabled ? Right ? Elegant.Ui.Properties.Resources.HorizontalRightArrowNormal : Elegant.Ui.Properties.Resources.HorizontalLeftArrowNormal :
                Right ? Elegant.Ui.Properties.Resources.HorizontalRightArrowDisabled : Elegant.Ui.Properties.Resources.HorizontalLeftArrowDisabled;

            Size arrowSize = arrow.Size;
            // Clamping first keeps the offset from going negative. A bitmap wider than the bounds
            // gets a zero horizontal offset and is scaled down to the bounds width instead of
            // spilling past it.
            if (bounds.Width < arrowSize.Width)
            {
                arrowSize.Width = bounds.Width;
            }

            if (bounds.Height < arrowSize.Height)
            {
                arrowSize.Height = bounds.Height;
            }

            Size offset = new Size((bounds.Width - arrowSize.Width) / 2,
                (bounds.Height - arrowSize.Height) / 2);

            bounds.Offset(offset.Width, offset.Height);

            // Since arrowSize was already clamped to the bounds, both lines always shrink bounds
            // to arrowSize. The whole source bitmap is then stretched into that rectangle.
            bounds.Height = arrowSize.Height < bounds.Height ? arrowSize.Height : bounds.Height;
            bounds.Width = arrowSize.Width < bounds.Width ? arrowSize.Width : bounds.Width;

            g.DrawImage(arrow, bounds, 0, 0, arrow.Width, arrow.Height, GraphicsUnit.Pixel);
        }

        public bool Enabled { get { return _Enabled; } set { _Enabled = value; } }
        public bool Right { get { return _Right; } set { _Right = value; } } 

        #endregion
    }
}
