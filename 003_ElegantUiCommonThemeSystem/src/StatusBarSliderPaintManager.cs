/*
 * A compact slider variant that reuses all drawing from SliderPaintManager and changes only sizes,
 * padding and the horizontal thumb bitmaps. It removes slider padding and shrinks the end buttons
 * to 16x16. The thumb becomes 10x16 when themed or 10x13 when not, with every size passed through
 * ContentScale. Unlike the base class, the thumb size ignores orientation, so a vertical slider
 * would get the same upright size.
 */
using System.Drawing;
using Elegant.Ui.Properties;

namespace Elegant.Ui.Common.Theme.System
{
    public class StatusBarSliderPaintManager : SliderPaintManager
    {
        public override global::System.Windows.Forms.Padding GetPadding(Slider slider)
        {
            return global::System.Windows.Forms.Padding.Empty;
        }

        public override Size GetButtonSize(SliderButton button)
        {
            return ContentScale.ScaleSize(new Size(16, 16));
        }

        public override Size GetThumbSize(SliderThumb thumb)
        {
            if (UxThemeUtilities.IsThemed()) {
                return ContentScale.ScaleSize(new Size(10, 16));
            } else {
                return ContentScale.ScaleSize(new Size(10, 13));
            }
        }

        /// <summary>
        /// These image overrides reach only the unthemed horizontal branches of PaintThumb. The
        /// themed path and vertical sliders ignore them.
        /// </summary>
        protected override Image SliderThumbBottomNormal {
            get {
                return Resources.StatusBarSliderThumbBottomNormal;
            }
        }

        protected override Image SliderThumbBottomPressing {
            get {
                return Resources.StatusBarSliderThumbBottomPressing;
            }
        }

        protected override Image SliderThumbHorizontalBothNormal {
            get {
                return Resources.StatusBarSliderThumbBothNormal;
            }
        }

        protected override Image SliderThumbHorizontalBothPressing {
            get {
                return Resources.StatusBarSliderThumbBothPressing;
            }
        }

        protected override Image SliderThumbTopNormal {
            get {
                return Resources.StatusBarSliderThumbTopNormal;
            }
        }

        protected override Image SliderThumbTopPressing {
            get {
                return Resources.StatusBarSliderThumbTopPressing;
            }
        }
    }
}
