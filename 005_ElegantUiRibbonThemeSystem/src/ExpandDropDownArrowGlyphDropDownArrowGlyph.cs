/*
 * Draws a fixed arrow bitmap centred in the given bounds. Enabled picks either the normal or the
 * disabled resource, and a bitmap larger than the bounds is squeezed down to fit them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class ExpandDropDownArrowGlyphDropDownArrowGlyph : Glyph
    {
        #region Fields

        /// <summary>
        /// Starts false, so a new instance draws the disabled bitmap until Enabled is set to true.
        /// </summary>
        private bool _Enabled;

        #endregion

        #region Paint Methods

        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
        {
            Bitmap arrow = Enabled ? Elegant.Ui.Properties.Resources.ExpandDropDownArrowNormal : Elegant.Ui.Properties.Resources.ExpandDropDownArrowDisabled;

            Size arrowSize = arrow.Size;
            if (bounds.Width < arrowSize.Width)
            {
                arrowSize.Width = bounds.Width;
            }

            if (bounds.Height < arrowSize.Height)
            {
                arrowSize.Height = bounds.Height;
            }

            // Integer halving puts an odd spare pixel on the right or bottom. Bounds (0,0) at
            // 20x10 with a 7x4 bitmap give offset (6,3), so the bitmap lands at (6,3) at 7x4.
            Size offset = new Size((bounds.Width - arrowSize.Width) / 2,
                (bounds.Height - arrowSize.Height) / 2);

            bounds.Offset(offset.Width, offset.Height);

            bounds.Height = arrowSize.Height < bounds.Height ? arrowSize.Height : bounds.Height;
            bounds.Width = arrowSize.Width < bounds.Width ? arrowSize.Width : bounds.Width;

            g.DrawImage(arrow, bounds, 0, 0, arrow.Width, arrow.Height, GraphicsUnit.Pixel);
        }
        public bool Enabled { get { return _Enabled; } set { _Enabled = value; } } 

        #endregion
    }
}
