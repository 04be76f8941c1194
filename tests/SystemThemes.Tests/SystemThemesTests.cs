/*
 * Tests that the system theme paint managers and glyphs draw classic, unthemed controls. Three
 * tests render a glyph onto a white bitmap with Render and compare it pixel by pixel, through
 * AssertSamePixels, against the same size drawn directly by ControlPaint or the library's painter
 * with Draw. The other tests read single pixels at worked-out positions, or check the factory's
 * instances, desired sizes and colours. The assembly attribute turns off parallel runs, so the
 * tests run one after another.
 */
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;
using Elegant.Ui.Common.Theme.System;
using Elegant.Ui.RibbonTheme.System;
using Xunit;
using ButtonState = System.Windows.Forms.ButtonState;
using static SystemThemesExample.Program;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SystemThemes.Tests
{
    public class SystemThemesTests
    {
        /// <summary>
        /// Paints the glyph for the given host over the whole bitmap from (0, 0). Clearing to white
        /// first leaves a known background, so any pixel the glyph does not touch reads as white.
        /// The caller owns and disposes the returned bitmap.
        /// </summary>
        private static Bitmap Render(Glyph glyph, System.Windows.Forms.Control host, Size size)
        {
            var bitmap = new Bitmap(size.Width, size.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                glyph.Render(host, graphics, new Rectangle(Point.Empty, size));
            }
            return bitmap;
        }

        /// <summary>
        /// Builds the reference side of a comparison on the same white canvas Render uses, so both
        /// bitmaps differ only where the drawing differs.
        /// </summary>
        private static Bitmap Draw(Size size, System.Action<Graphics, Rectangle> draw)
        {
            var bitmap = new Bitmap(size.Width, size.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                draw(graphics, new Rectangle(Point.Empty, size));
            }
            return bitmap;
        }

        /// <summary>
        /// Walks only the expected bitmap's bounds, so the actual bitmap must be at least as large
        /// or GetPixel throws. The first pixel that differs fails the test.
        /// </summary>
        private static void AssertSamePixels(Bitmap expected, Bitmap actual)
        {
            for (int x = 0; x < expected.Width; x++)
                for (int y = 0; y < expected.Height; y++)
                    Assert.Equal(expected.GetPixel(x, y), actual.GetPixel(x, y));
        }

        [Fact]
        public void TheFactoryCreatesEachPaintManagerOnceAndEachSliderKindHasItsOwn()
        {
            using (var factory = new CommonPaintManagerFactory())
            {
                Assert.IsType<SliderPaintManager>(factory.SliderPaintManager);
                Assert.Same(factory.SliderPaintManager, factory.SliderPaintManager);
                Assert.Same(factory.PopupMenuComboBoxPaintManager, factory.PopupMenuComboBoxPaintManager);
                Assert.IsType<StatusBarSliderPaintManager>(factory.StatusBarSliderPaintManager);
                Assert.IsType<StatusBarSliderPaintManager>(factory.BackstageViewSliderPaintManager);
                Assert.Same(factory.BackstageViewSliderPaintManager, factory.BackstageViewSliderPaintManager);
                Assert.NotSame(factory.StatusBarSliderPaintManager, factory.BackstageViewSliderPaintManager);
                Assert.NotSame(factory.SliderPaintManager, factory.StatusBarSliderPaintManager);
            }
        }

        [Fact]
        public void TheClassicSliderDrawsTheThreeTrackLinesAndAPlusOnlyOnTheNextButton()
        {
            // PaintSlider comes from SystemThemesExample.Program through the using static
            // directive.
            using (Bitmap slider = PaintSlider(new SliderPaintManager()))
            {
                // The track (at x 30, y 5, 180 x 20) has its lines on rows 8, 9 and 11 of its own 20.
                Assert.Equal(SystemColors.ControlDark.ToArgb(), slider.GetPixel(40, 13).ToArgb());
                Assert.Equal(SystemColors.ControlDarkDark.ToArgb(), slider.GetPixel(40, 14).ToArgb());
                // The track starts at y 5, so track rows 8, 9 and 11 are the pixels at y 13, 14
                // and 16. Row 10, at y 15, lies between the lines and shows the control fill.
                Assert.Equal(SystemColors.Control.ToArgb(), slider.GetPixel(40, 15).ToArgb());
                Assert.Equal(SystemColors.ControlLightLight.ToArgb(), slider.GetPixel(40, 16).ToArgb());
                // The buttons' vertical stroke at x 10 of 20: only "next" (at x 220) has it.
                Assert.Equal(SystemColors.ControlDarkDark.ToArgb(), slider.GetPixel(230, 10).ToArgb());
                // x 10 is the same stroke column for the button at the slider's left edge, which
                // draws no plus.
                Assert.NotEqual(SystemColors.ControlDarkDark.ToArgb(), slider.GetPixel(10, 10).ToArgb());
            }
        }

        [Fact]
        public void ReadOnlyTextBoxesInAPopupMenuGetTheControlColourAndOthersTheWindowColour()
        {
            var manager = new PopupMenuComboBoxPaintManager();
            // Each of the three read-only states gives Control. Hovered, which is not read-only,
            // gives Window.
            foreach (TextBoxState state in new[] { TextBoxState.NormalReadOnly, TextBoxState.HoveredReadOnly, TextBoxState.PressedReadOnly })
                Assert.Equal(SystemColors.Control, manager.GetEditorAreaBackColor(new InputControlWithLabel { State = state }));
            Assert.Equal(SystemColors.Window, manager.GetEditorAreaBackColor(new InputControlWithLabel { State = TextBoxState.Hovered }));
        }

        [Fact]
        public void WithoutThemesTheBordersAreClassic3DBordersAndTheIntGivesTheSides()
        {
            var size = new Size(30, 20);
            using (var host = new InputControlWithLabel { State = TextBoxState.Normal })
            {
                // A text box border glyph on a Normal host must match a sunken 3D border drawn on
                // all four sides.
                AssertSamePixels(Draw(size, (g, r) => ControlPaint.DrawBorder3D(g, r, Border3DStyle.Sunken, Border3DSide.Left | Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom)), Render(new TextBoxBorderGlyph(), host, size));
                // The int is read as Border3DSide flags: 10 = Top (2) | Bottom (8). So the top and
                // bottom rows get the border, and the left and right columns stay white.
                using (Bitmap topAndBottom = Draw(size, (g, r) => Border3DPainter.Draw(host, g, r, Border3DStyle.Raised, 10)))
                {
                    Assert.NotEqual(Color.White.ToArgb(), topAndBottom.GetPixel(15, 0).ToArgb());
                    Assert.NotEqual(Color.White.ToArgb(), topAndBottom.GetPixel(15, 19).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), topAndBottom.GetPixel(0, 10).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), topAndBottom.GetPixel(29, 10).ToArgb());
                }
            }
        }

        [Fact]
        public void SplitButtonsAndTheDropDownButtonDrawTheirStatesClassically()
        {
            var size = new Size(24, 20);
            using (var host = new DropDown())
            {
                // State changes on the host persist from step to step. The last comparison
                // therefore runs with the popup still open, which shows that a disabled host draws
                // Inactive rather than Pushed.
                AssertSamePixels(Draw(size, (g, r) => ControlPaint.DrawButton(g, r, ButtonState.Normal)), Render(new SplitButtonGlyphNormal(), host, size));
                AssertSamePixels(Draw(size, (g, r) => ControlPaint.DrawComboButton(g, r, ButtonState.Normal)), Render(new ComboBoxDropDownGlyph(), host, size));
                host.IsPopupOpen = true;
                AssertSamePixels(Draw(size, (g, r) => ControlPaint.DrawComboButton(g, r, ButtonState.Pushed)), Render(new ComboBoxDropDownGlyph(), host, size));
                host.Enabled = false;
                AssertSamePixels(Draw(size, (g, r) => ControlPaint.DrawComboButton(g, r, ButtonState.Inactive)), Render(new ComboBoxDropDownGlyph(), host, size));
            }
        }

        [Fact]
        public void CaptionButtonsDrawTheClassicCaptionButtonInTheirHostsState()
        {
            var size = new Size(24, 20);
            using (var caption = new FormFrameCaption { State = FormFrameCaptionButtonState.Pressed })
            using (var titleBar = new RibbonCustomTitleBar { State = Elegant.Ui.ButtonState.Hot })
            {
                // Unthemed, the close button sits one pixel further left and the minimize button one further right.
                AssertSamePixels(Draw(size, (g, r) => ControlPaint.DrawCaptionButton(g, new Rectangle(-1, 0, 24, 20), CaptionButton.Close, ButtonState.Pushed)), Render(new TitleBarCloseButtonGlyph(), caption, size));
                // A Hot title bar host is still compared with a classic button in
                // ButtonState.Normal, whose reference rectangle starts at x 1.
                AssertSamePixels(Draw(size, (g, r) => ControlPaint.DrawCaptionButton(g, new Rectangle(1, 0, 24, 20), CaptionButton.Minimize, ButtonState.Normal)), Render(new RibbonMdiMinimizeButtonGlyph(), titleBar, size));
            }
        }

        [Fact]
        public void CheckMarksMeasureTheirBitmapWithoutATheme()
        {
            // Both check mark glyphs report 12 x 12.
            Assert.Equal(new Size(12, 12), new PopupMenuToggleButtonPressedMarkImageNormalGlyph().DesiredSize);
            Assert.Equal(new Size(12, 12), new ApplicationMenuToggleButtonPressedMarkImageNormalGlyph().DesiredSize);
        }

        [Fact]
        public void TheRibbonsApplicationMenuDrawsAnInnerBorderInsideItsSkinsPadding()
        {
            using (var host = new DropDown { Size = new Size(60, 40), Skin = new ApplicationMenuSkin { Padding = new Padding(10) } })
            using (Bitmap menu = Render(new RibbonApplicationMenuGlyph(), host, host.Size))
            {
                // Raised frame on the edge, control fill inside, the dark inner border at padding - 1.
                Assert.Equal(SystemColors.Control.ToArgb(), menu.GetPixel(5, 20).ToArgb());
                Assert.Equal(SystemColors.ControlDark.ToArgb(), menu.GetPixel(9, 20).ToArgb());
                // With padding 10, the inner border sits at 10 - 1 = 9: at x 9 on the left side
                // and at y 9 along the top. x 5 lies between the raised frame and that border.
                Assert.Equal(SystemColors.ControlDark.ToArgb(), menu.GetPixel(30, 9).ToArgb());
                // (30, 20) is inside the inner border, where the control fill shows again.
                Assert.Equal(SystemColors.Control.ToArgb(), menu.GetPixel(30, 20).ToArgb());
            }
        }
    }
}
