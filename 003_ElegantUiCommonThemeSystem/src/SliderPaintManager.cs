/*
 * Paints every part of a slider directly: the round end buttons, the track, the thumb and the
 * ticks. It uses the TRACKBAR visual-style class when a theme handle is available, and otherwise
 * falls back to system-colored lines and resource bitmaps. The glyph getters return null, and the
 * drawing happens in the PaintButton, PaintTrack, PaintThumb and DrawTick overrides. Button and
 * thumb sizes go through ContentScale.ScaleSize, while track thickness and tick sizes are fixed
 * pixel counts. Six protected virtual image properties let a derived manager replace the unthemed
 * horizontal thumb bitmaps.
 */
using System;
using System.Drawing;
using Elegant.Ui.CommonFiles;
using Elegant.Ui.Properties;

namespace Elegant.Ui.Common.Theme.System
{
    public class SliderPaintManager : SliderPaintManagerBase
    {
        /// <summary>
        /// Draws a round button with a minus sign. A vertical stroke turns it into a plus unless
        /// the direction is Previous, so the pair of end buttons reads as zoom out and zoom in.
        /// </summary>
        public override void PaintButton(SliderButton button, global::System.Windows.Forms.PaintEventArgs e)
        {
            Rectangle rectangle = button.ClientRectangle;
            // Shrinks the rectangle by one pixel so the ellipse outline, which covers the Right
            // and Bottom coordinates, stays inside the client area. A 20x20 client gives a 19x19
            // ellipse.
            rectangle.Size -= new Size(1, 1);

            // The caller's smoothing mode is saved here and restored in the finally block. This
            // stops the HighQuality mode from leaking into later drawing, including after the
            // early return for disabled buttons.
            global::System.Drawing.Drawing2D.SmoothingMode smoothingMode = e.Graphics.SmoothingMode;
            try {

                e.Graphics.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                Brush brush;
                // A disabled button gets a dark gray fill, the normal outline and no sign. The
                // return still runs the finally block.
                if (!button.Enabled) {
                    using (SolidBrush disabledBrush = new SolidBrush(Color.DarkGray)) {
                        e.Graphics.FillEllipse(disabledBrush, rectangle);
                    }
                    e.Graphics.DrawEllipse(SystemPens.ControlDarkDark, rectangle);
                    return;
                }
                // Pressing takes priority over hovering. Pressed buttons are slightly darker than
                // hovered ones, which use the lightest system color.
                if (button.MousePressing) {
                    brush = SystemBrushes.ControlLight;
                } else if (button.Hovered) {
                    brush = SystemBrushes.ControlLightLight;
                } else {
                    brush = SystemBrushes.Control;
                }
                e.Graphics.FillEllipse(brush, rectangle);
                e.Graphics.DrawEllipse(SystemPens.ControlDarkDark, rectangle);

            } finally {
                e.Graphics.SmoothingMode = smoothingMode;
            }

            // The sign is drawn after smoothing is restored, so the 2-pixel strokes use the
            // caller's mode.
            using (Pen pen = new Pen(SystemColors.ControlDarkDark, 2)) {
                // The horizontal stroke sits at half the height plus one, inset 5 pixels from the
                // left and 4 from the right. For a 19x19 rectangle at (0,0) it runs from (5,10) to
                // (15,10).
                e.Graphics.DrawLine(pen, new Point(rectangle.Left + 5, rectangle.Height / 2 + 1), new Point(rectangle.Right - 4, rectangle.Height / 2 + 1));
                if (button.Direction == PreviousNextDirection.Previous) {
                    return;
                }
                // In the same 19x19 example the vertical stroke runs from (10,5) to (10,15),
                // crossing the horizontal one at its middle.
                e.Graphics.DrawLine(pen, new Point(rectangle.Width / 2 + 1, rectangle.Top + 5), new Point(rectangle.Width / 2 + 1, rectangle.Bottom - 4));
            }
        }

        public override Glyph GetButtonGlyph(SliderButton button)
        {
            return null;
        }

        public override Size GetButtonSize(SliderButton button)
        {
            // 20x20 logical pixels, scaled for the current display by ContentScale.
            return ContentScale.ScaleSize(new Size(20, 20));
        }

        public override Glyph GetTrackGlyph(SliderTrack track)
        {
            return null;
        }

        public override Glyph GetThumbGlyph(SliderThumb thumb)
        {
            return null;
        }

        public override Glyph GetTickGlyph(Slider slider)
        {
            return null;
        }

        /// <summary>
        /// With a TRACKBAR theme handle, draws the themed track part as a 4-pixel band centered
        /// across the slider's thickness. Without a handle, it falls back to PaintTrackNonThemed.
        /// </summary>
        public override void PaintTrack(SliderTrack track, global::System.Windows.Forms.PaintEventArgs e)
        {
            IntPtr uxTheme = UxThemeHandleCache.GetThemeHandle(track, "TRACKBAR");
            if (uxTheme != IntPtr.Zero) {
                int themePart;
                int themeState;
                Rectangle bounds = track.ClientRectangle;
                if (track.Slider.Orientation == Orientation.Horizontal) {
                    themePart = Convert.ToInt32(UxThemePart.Track);
                    themeState = Convert.ToInt32(UxThemeState.Normal);

                    // Centers the band vertically. A 20-pixel-high client gives Y = (20 - 4) / 2 =
                    // 8 and Height = 4. The literal 4 matches GetTrackThickness but is not read
                    // from it, so both must change together.
                    bounds.Y = (bounds.Height - 4) / 2;
                    bounds.Height = 4;
                } else {
                    themePart = Convert.ToInt32(UxThemePart.TrackVertical);
                    themeState = Convert.ToInt32(UxThemeState.Normal);

                    // The vertical case centers horizontally in the same way: a 20-pixel-wide
                    // client gives X = 8 and Width = 4.
                    bounds.X = (bounds.Width - 4) / 2;
                    bounds.Width = 4;
                }
                UxThemeUtilities.DrawThemeBackground(track, uxTheme, e.Graphics, themePart, themeState, bounds);
                return;
            }
            PaintTrackNonThemed(track, e);
        }

        /// <summary>
        /// Read by PaintTrackNonThemed to center its lines. The themed path repeats the same value
        /// as a literal.
        /// </summary>
        protected override int GetTrackThickness(SliderTrack track)
        {
            return 4;
        }

        /// <summary>
        /// Draws a sunken groove from three one-pixel lines: a dark line, a darker line just inside
        /// it, and a highlight two pixels further in. The pixel row or column between the darker
        /// line and the highlight is left unpainted.
        /// </summary>
        private void PaintTrackNonThemed(SliderTrack track, global::System.Windows.Forms.PaintEventArgs e)
        {
            int thickness = GetTrackThickness(track);
            Rectangle bounds = track.ClientRectangle;
            if (track.Slider.Orientation == Orientation.Horizontal) {
                Rectangle clientRectangle = track.ClientRectangle;
                // For a 20-pixel-high client, trackTop = (20 - 4) / 2 = 8, so the lines land on
                // rows 8, 9 and 11.
                int trackTop = (clientRectangle.Height - thickness) / 2;
                e.Graphics.DrawLine(SystemPens.ControlDark, bounds.Left, trackTop, bounds.Right, trackTop);
                e.Graphics.DrawLine(SystemPens.ControlDarkDark, bounds.Left, trackTop + 1, bounds.Right, trackTop + 1);
                e.Graphics.DrawLine(SystemPens.ControlLightLight, bounds.Left, trackTop + 3, bounds.Right, trackTop + 3);
            } else {
                Rectangle clientRectangle = track.ClientRectangle;
                int trackLeft = (clientRectangle.Width - thickness) / 2;
                e.Graphics.DrawLine(SystemPens.ControlDark, trackLeft, bounds.Top, trackLeft, bounds.Bottom);
                e.Graphics.DrawLine(SystemPens.ControlDarkDark, trackLeft + 1, bounds.Top, trackLeft + 1, bounds.Bottom + 1);
                e.Graphics.DrawLine(SystemPens.ControlLightLight, trackLeft + 3, bounds.Top, trackLeft + 3, bounds.Bottom);
            }
        }

        /// <summary>
        /// Chooses a theme part, or an unthemed bitmap with overflow padding, from the slider's
        /// orientation and tick style. It then chooses a state from pressing, mouse capture and
        /// hover. Finally it draws either through the TRACKBAR theme or through a TextureGlyph
        /// built from the bitmap.
        /// </summary>
        public override void PaintThumb(SliderThumb thumb, global::System.Windows.Forms.PaintEventArgs e)
        {
            IntPtr uxTheme = UxThemeHandleCache.GetThemeHandle(thumb, "TRACKBAR");
            // Each branch below fills in either the theme state or the bitmap and overflow,
            // depending on this flag. The other stays at its default.
            bool isThemed = (uxTheme != IntPtr.Zero);
            int themePart;
            // Starts at 0 so it is definitely assigned. Each enabled themed branch overwrites it.
            int themeState = 0;
            Rectangle nonThemedBounds = thumb.ClientRectangle;
            Image nonThemedImage = null;
            // Stays empty when themed. In the unthemed case each branch sets how far the thumb
            // bitmap's border extends on each side.
            global::System.Windows.Forms.Padding nonThemedOverflow = new global::System.Windows.Forms.Padding();
            if (thumb.Slider.Orientation == Orientation.Horizontal) {
                // For horizontal sliders, TopLeft ticks use the top-pointing thumb and Both uses
                // the plain thumb. Any other tick style falls to the default case, the
                // bottom-pointing thumb.
                switch (thumb.Slider.TickStyle) {
                    case TickStyle.TopLeft:
                        if (!isThemed) {
                            nonThemedOverflow = new global::System.Windows.Forms.Padding(2, 1, 2, 2);
                        }
                        themePart = Convert.ToInt32(UxThemePart.HorzThumbTop);
                        // A disabled thumb is not drawn at all. The method returns after the part
                        // is chosen but before anything is painted.
                        if (!thumb.Enabled) {
                            return;
                        }
                        // Mouse capture counts as pressing, so the thumb keeps its pressed look
                        // while the mouse stays captured.
                        if (thumb.MousePressing || thumb.Capture) {
                            if (!isThemed) {
                                nonThemedImage = SliderThumbTopPressing;
                            } else {
                                themeState = Convert.ToInt32(UxThemeState.Pressed);
                            }
                        } else if (thumb.Hovered) {
                            // Hover has a themed Hot state but no separate unthemed bitmap, so the
                            // normal image is reused.
                            if (!isThemed) {
                                nonThemedImage = SliderThumbTopNormal;
                            } else {
                                themeState = Convert.ToInt32(UxThemeState.Hot);
                            }
                        } else {
                            if (!isThemed) {
                                nonThemedImage = SliderThumbTopNormal;
                            } else {
                                themeState = Convert.ToInt32(UxThemeState.Normal);
                            }
                        }
                        break;
                    case TickStyle.Both:
                        themePart = Convert.ToInt32(UxThemePart.Thumb);
                        if (!isThemed) {
                            nonThemedOverflow = new global::System.Windows.Forms.Padding(2);
                        }
                        if (!thumb.Enabled) {
                            return;
                        }
                        if (thumb.MousePressing || thumb.Capture) {
                            if (!isThemed) {
                                nonThemedImage = SliderThumbHorizontalBothPressing;
                            } else {
                                themeState = Convert.ToInt32(UxThemeState.Pressed);
                            }
                        } else if (thumb.Hovered) {
                            if (!isThemed) {
                                nonThemedImage = SliderThumbHorizontalBothNormal;
                            } else {
                                themeState = Convert.ToInt32(UxThemeState.Hot);
                            }
                        } else {
                            if (!isThemed) {
                                nonThemedImage = SliderThumbHorizontalBothNormal;
                            } else {
                                themeState = Convert.ToInt32(UxThemeState.Normal);
                            }
                        }
                        break;
                    default:
                        themePart = Convert.ToInt32(UxThemePart.HorzThumbBottom);
                        if (!isThemed) {
                            nonThemedOverflow = new global::System.Windows.Forms.Padding(2, 2, 2, 1);
                        }
                        if (!thumb.Enabled) {
                            return;
                        }
                        if (thumb.MousePressing || thumb.Capture) {
                            if (!isThemed) {
                                nonThemedImage = SliderThumbBottomPressing;
                            } else {
                                themeState = Convert.ToInt32(UxThemeState.Pressed);
                            }
                        } else if (thumb.Hovered) {
                            if (!isThemed) {
                                nonThemedImage = SliderThumbBottomNormal;
                            } else {
                                themeState = Convert.ToInt32(UxThemeState.Hot);
                            }
                        } else {
                            if (!isThemed) {
                                nonThemedImage = SliderThumbBottomNormal;
                            } else {
                                themeState = Convert.ToInt32(UxThemeState.Normal);
                            }
                        }
                        break;
                }
            } else {
                // Vertical sliders mirror the horizontal choices with left-pointing, plain
                // vertical and right-pointing parts. Their bitmaps come straight from Resources,
                // so a derived manager cannot swap them through the virtual image properties.
                switch (thumb.Slider.TickStyle) {
                    case TickStyle.TopLeft:
                        themePart = Convert.ToInt32(UxThemePart.ThumbLeft);
                        if (!isThemed) {
                            nonThemedOverflow = new global::System.Windows.Forms.Padding(1, 2, 2, 2);
                        }
                        if (!thumb.Enabled) {
                            return;
                        }
                        if (thumb.MousePressing || thumb.Capture) {
                            if (!isThemed) {
                                nonThemedImage = Resources.SliderThumbLeftPressing;
                            } else {
                                themeState = Convert.ToInt32(UxThemeState.Pressed);
                            }
                        } else if (thumb.Hovered) {
                            if (!isThemed) {
                                nonThemedImage = Resources.SliderThumbLeftNormal;
                            } else {
                                themeState = Convert.ToInt32(UxThemeState.Hot);
                            }
                        } else {
                            if (!isThemed) {
                                nonThemedImage = Resources.SliderThumbLeftNormal;
                            } else {
                                themeState = Convert.ToInt32(UxThemeState.Normal);
                            }
                        }
                        break;
                    case TickStyle.Both:
                        themePart = Convert.ToInt32(UxThemePart.ThumbVert);
                        if (!isThemed) {
                            nonThemedOverflow = new global::System.Windows.Forms.Padding(2);
                        }
                        if (!thumb.Enabled) {
                            return;
                        }
                        if (thumb.MousePressing || thumb.Capture) {
                            if (!isThemed) {
                                nonThemedImage = Resources.SliderThumbVerticalBothPressing;
                            } else {
                                themeState = Convert.ToInt32(UxThemeState.Pressed);
                            }
                        } else if (thumb.Hovered) {
                            if (!isThemed) {
                                nonThemedImage = Resources.SliderThumbVerticalBothNormal;
                            } else {
                                themeState = Convert.ToInt32(UxThemeState.Hot);
                            }
                        } else {
                            if (!isThemed) {
                                nonThemedImage = Resources.SliderThumbVerticalBothNormal;
                            } else {
                                themeState = Convert.ToInt32(UxThemeState.Normal);
                            }
                        }
                        break;
                    default:
                        themePart = Convert.ToInt32(UxThemePart.ThumbRight);
                        if (!isThemed) {
                            nonThemedOverflow = new global::System.Windows.Forms.Padding(2, 2, 1, 2);
                        }
                        if (!thumb.Enabled) {
                            return;
                        }
                        if (thumb.MousePressing || thumb.Capture) {
                            if (!isThemed) {
                                nonThemedImage = Resources.SliderThumbRightPressing;
                            } else {
                                themeState = Convert.ToInt32(UxThemeState.Pressed);
                            }
                        } else if (thumb.Hovered) {
                            if (!isThemed) {
                                nonThemedImage = Resources.SliderThumbRightNormal;
                            } else {
                                themeState = Convert.ToInt32(UxThemeState.Hot);
                            }
                        } else {
                            if (!isThemed) {
                                nonThemedImage = Resources.SliderThumbRightNormal;
                            } else {
                                themeState = Convert.ToInt32(UxThemeState.Normal);
                            }
                        }
                        break;
                }
            }
            if (isThemed) {
                // For right-to-left thumbs, the theme part is drawn into a thumb-sized bitmap at
                // (0,0), with the extra false argument passed to DrawThemeBackground. That bitmap
                // is then drawn onto the thumb bounds instead of drawing on e.Graphics directly.
                if (thumb.RightToLeft == global::System.Windows.Forms.RightToLeft.Yes) {
                    using (Bitmap tempImage = new Bitmap(nonThemedBounds.Width, nonThemedBounds.Height)) {
                        using (Graphics tempGraphics = Graphics.FromImage(tempImage)) {
                            UxThemeUtilities.DrawThemeBackground(thumb, uxTheme, tempGraphics, themePart, themeState, new Rectangle(Point.Empty, nonThemedBounds.Size), false);
                        }
                        e.Graphics.DrawImage(tempImage, nonThemedBounds);
                    }
                } else {
                    UxThemeUtilities.DrawThemeBackground(thumb, uxTheme, e.Graphics, themePart, themeState, nonThemedBounds);
                }
            } else {
                // A new TextureGlyph is built on every paint from the bitmap chosen above and that
                // branch's overflow padding.
                TextureGlyph glyph = new TextureGlyph(nonThemedImage as Bitmap, nonThemedOverflow);
                glyph.Render(thumb, e.Graphics, thumb.ClientRectangle);
            }
        }

        /// <summary>
        /// Unthemed thumb bitmaps for horizontal sliders. StatusBarSliderPaintManager overrides all
        /// six to supply its own images.
        /// </summary>
        protected virtual Image SliderThumbBottomNormal {
            get {
                return Resources.SliderThumbBottomNormal;
            }
        }

        protected virtual Image SliderThumbBottomPressing {
            get {
                return Resources.SliderThumbBottomPressing;
            }
        }

        protected virtual Image SliderThumbHorizontalBothNormal {
            get {
                return Resources.SliderThumbHorizontalBothNormal;
            }
        }

        protected virtual Image SliderThumbHorizontalBothPressing {
            get {
                return Resources.SliderThumbHorizontalBothPressing;
            }
        }

        protected virtual Image SliderThumbTopNormal {
            get {
                return Resources.SliderThumbTopNormal;
            }
        }

        protected virtual Image SliderThumbTopPressing {
            get {
                return Resources.SliderThumbTopPressing;
            }
        }

        /// <summary>
        /// Themed thumbs (12x19) are larger than the unthemed bitmap thumbs (10x15), and vertical
        /// sliders swap width and height. Theming is decided here by UxThemeUtilities.IsThemed, not
        /// by the TRACKBAR handle that PaintThumb uses.
        /// </summary>
        public override Size GetThumbSize(SliderThumb thumb)
        {
            Size itemSize;
            if (UxThemeUtilities.IsThemed()) {
                if (thumb.Slider.Orientation == Orientation.Horizontal) {
                    itemSize = new Size(12, 19);
                } else {
                    itemSize = new Size(19, 12);
                }
            } else {
                if (thumb.Slider.Orientation == Orientation.Horizontal) {
                    itemSize = new Size(10, 15);
                } else {
                    itemSize = new Size(15, 10);
                }
            }
            return ContentScale.ScaleSize(itemSize);
        }

        public override int GetThumbOffset(SliderThumb thumb)
        {
            return 0;
        }

        /// <summary>
        /// Draws a single tick as a one-pixel line in the given bounds. Width is forced to 1 for
        /// horizontal sliders and height to 1 for vertical ones. TickStyle.None draws nothing.
        /// </summary>
        public override void DrawTick(Slider slider, Rectangle bounds, global::System.Windows.Forms.PaintEventArgs e)
        {
            if (slider.TickStyle == TickStyle.None) {
                return;
            }
            if (slider.Orientation == Orientation.Horizontal) {
                bounds.Width = 1;
            } else {
                bounds.Height = 1;
            }
            IntPtr uxTheme = UxThemeHandleCache.GetThemeHandle(slider, "TRACKBAR");
            if (uxTheme != IntPtr.Zero) {
                // With a theme active, ticks use this fixed color rather than a system color, so
                // they do not follow the user's color scheme.
                using (Brush brush = new SolidBrush(Color.FromArgb(255, 195, 195, 195))) {
                    e.Graphics.FillRectangle(brush, bounds);
                }
            } else {
                using (Brush brush = new SolidBrush(SystemColors.ControlDarkDark)) {
                    e.Graphics.FillRectangle(brush, bounds);
                }
            }
        }

        public override int GetTrackWithButtonOverlappingSize(SliderButton button)
        {
            return 0;
        }

        public override Size GetTickSize(Slider slider)
        {
            // Matches DrawTick: 1 pixel along the track and 4 across it. These sizes are not
            // scaled by ContentScale.
            if (slider.Orientation == Orientation.Horizontal) {
                return new Size(1, 4);
            } else {
                return new Size(4, 1);
            }
        }
    }
}
