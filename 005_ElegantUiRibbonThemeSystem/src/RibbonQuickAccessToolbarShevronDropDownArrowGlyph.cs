/*
 * Draws the chevron drop-down arrow of the quick access toolbar as a bitmap centred in the bounds.
 * Enabled chooses the normal or the disabled resource.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class RibbonQuickAccessToolbarShevronDropDownArrowGlyph : Glyph
    {
        #region Fields

        /// <summary>
        /// Starts true, so a new instance draws the normal bitmap.
        /// </summary>
        private bool _Enabled = true;

        #endregion

        #region Paint Methods

        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
        {
            Bitmap arrow = Enabled ? Elegant.Ui.Properties.Resources.ShevronDropDownArrowNormal : Elegant.Ui.Properties.Resources.ShevronDropDownArrowDisabled;

            Size arrowSize = arrow.Size;
            // A bitmap larger than the bounds is clamped here. Bounds 5x10 with a 7x4 bitmap give
            // a 5x4 target at offset (0,3), and the full bitmap is squeezed into it.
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

            bounds.Height = arrowSize.Height < bounds.Height ? arrowSize.Height : bounds.Height;
            bounds.Width = arrowSize.Width < bounds.Width ? arrowSize.Width : bounds.Width;

            g.DrawImage(arrow, bounds, 0, 0, arrow.Width, arrow.Height, GraphicsUnit.Pixel);
        }
        public bool Enabled { get { return _Enabled; } set { _Enabled = value; } } 

        #endregion
    }
}
