/*
 * Tests two navigation bar themes, Office 2013 Azure Dark Grey and Windows 10, checking what their
 * paint managers measure and paint. Read<T>, imported by using static from the example program,
 * returns a dictionary keyed by names such as GroupHeaderTextColor. Glyphs are checked by identity
 * and by rendering one and sampling a single pixel, compared with Placeholder or white. Colours
 * are compared by ARGB value, since Color equality also compares names.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;
using Xunit;
using AzureDarkGrey = Elegant.Ui.NavigationBar.Theme.Office2013AzureDarkGrey;
using Windows10 = Elegant.Ui.NavigationBar.Theme.Windows10;
using static NavigationBarThemesExample.Program;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NavigationBarThemes.Tests
{
    public class NavigationBarThemesTests
    {
        /// <summary>
        /// The colour expected at the sampled pixel for the glyphs checked against it.
        /// </summary>
        private static readonly Color Placeholder = Color.FromArgb(0xc8, 0xd2, 0xdc);

        private static Color Rendered(Glyph glyph)
        {
            // Renders one glyph under an empty key with Color.White as the second argument,
            // samples the pixel at (100, 16) and disposes the bitmap.
            using (Bitmap bitmap = RenderGlyphs(new Dictionary<string, Glyph> { { "", glyph } }, Color.White))
                return bitmap.GetPixel(100, 16);
        }

        [Fact]
        public void TheFactoryCreatesEachPaintManagerOnceOnFirstRead()
        {
            var factory = new AzureDarkGrey.NavigationBarPaintManagerFactory();
            IGroupedNavigationBarPaintManager grouped = factory.GroupedNavigationBarPaintManager;
            Assert.IsType<AzureDarkGrey.GroupedNavigationBarPaintManager>(grouped);
            // The same instance on a second read shows the factory builds each manager once and
            // keeps it.
            Assert.Same(grouped, factory.GroupedNavigationBarPaintManager);
            Assert.IsType<AzureDarkGrey.NavigationBarGroupItemsContainerPaintManager>(factory.NavigationBarGroupItemsContainerPaintManager);
            Assert.Same(factory.NavigationBarGroupItemsContainerPaintManager, factory.NavigationBarGroupItemsContainerPaintManager);
        }

        [Fact]
        public void Office2013AzureDarkGreyMeasuresAndPaints()
        {
            var manager = new AzureDarkGrey.GroupedNavigationBarPaintManager();
            var bar = new GroupedNavigationBar();
            Assert.Equal(9, manager.MeasureOutlookHeadersSplitterHeight(bar));
            Assert.Equal(0, manager.MeasureGroupHeaderUpperBorderLineHeight(bar));
            // The icon bar header padding depends on UseLargeGroupHeaderImage: 6,7,6,7 normally
            // and 2 on every side with large images.
            Assert.Equal(new Padding(6, 7, 6, 7), manager.GetOutlookIconBarHeaderButtonPadding(new NavigationBarOutlookIconBar()));
            Assert.Equal(new Padding(2), manager.GetOutlookIconBarHeaderButtonPadding(new NavigationBarOutlookIconBar { UseLargeGroupHeaderImage = true }));
            Assert.Equal(new Padding(6), manager.GetOutlookIconBarDropDownPadding(new NavigationBarOutlookIconBarDropDown()));
            Assert.Equal(Color.FromArgb(59, 59, 59), Read<Color>(manager)["GroupHeaderTextColor"]);

            Dictionary<string, Glyph> glyphs = Read<Glyph>(manager);
            // Two reads return the same glyph object, so glyphs are kept rather than rebuilt on
            // each read.
            Assert.Same(glyphs["CaptionBackgroundGlyph"], Read<Glyph>(manager)["CaptionBackgroundGlyph"]);
            // Parts with nothing to draw use the shared Glyph.Empty.
            Assert.Same(Glyph.Empty, glyphs["OutlookIconBarBackgroundGlyph"]);
            Assert.Equal(Placeholder.ToArgb(), Rendered(glyphs["GroupHeaderBackgroundNormalGlyph"]).ToArgb());
            Assert.Equal(Color.White.ToArgb(), Rendered(glyphs["MinimizeButtonBackgroundNormalGlyph"]).ToArgb());

            var items = new AzureDarkGrey.NavigationBarGroupItemsContainerPaintManager();
            Assert.Equal(Color.FromArgb(160, 160, 160), Read<Color>(items)["ItemDisabledTextColor"]);
            Assert.Same(Glyph.Empty, Read<Glyph>(items)["ContainerBackgroundGlyph"]);
        }

        [Fact]
        public void Windows10MeasuresByBehaviorModeAndPaints()
        {
            var manager = new Windows10.GroupedNavigationBarPaintManager();
            // The upper border line height depends on the mode: 0 in Outlook mode and 1 with a
            // bar's default mode.
            Assert.Equal(0, manager.MeasureGroupHeaderUpperBorderLineHeight(new GroupedNavigationBar { BehaviorMode = GroupedNavigationBarBehaviorMode.Outlook }));
            Assert.Equal(1, manager.MeasureGroupHeaderUpperBorderLineHeight(new GroupedNavigationBar()));
            Assert.Equal(Color.FromArgb(30, 57, 91), Read<Color>(manager)["CaptionTextColor"]);

            Dictionary<string, Glyph> glyphs = Read<Glyph>(manager);
            Assert.Same(glyphs["NavigationBarBackgroundGlyph"], Read<Glyph>(manager)["NavigationBarBackgroundGlyph"]);
            Assert.Same(Glyph.Empty, glyphs["OutlookHeadersSplitterGripperGlyph"]);
            Assert.Equal(Placeholder.ToArgb(), Rendered(glyphs["OutlookIconBarBackgroundGlyph"]).ToArgb());
            Assert.Equal(Color.White.ToArgb(), Rendered(glyphs["CloseButtonBackgroundNormalGlyph"]).ToArgb());
        }
    }
}
