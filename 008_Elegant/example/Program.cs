// Does the control library's part for the navigation-bar themes, as the navigation bar would: creates 008's
// NavigationBarPaintManagerFactory and reads its paint managers, creates 006's paint manager, reads their
// glyphs, paddings, colours and measurements (the library reads its paint managers' protected members from
// its own base classes; from outside, through reflection), renders every glyph onto a bitmap and saves it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Elegant.Ui;

namespace NavigationBarThemesExample
{
    public static class Program
    {
        /// <summary>
        /// Instance members of any visibility, so the paint managers' protected properties are read
        /// along with their public ones.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>The paint manager's members of a type, by name, as the library's base class reads them.</summary>
        public static Dictionary<string, T> Read<T>(object paintManager)
        {
            // Keeps only properties without index parameters whose declared type is exactly T; a
            // property declared as a subtype of T is left out. Sorting by name fixes the order of
            // the console lines and of the glyph rows. Each getter runs once, and an exception it
            // throws reaches the caller wrapped in TargetInvocationException.
            return paintManager.GetType().GetProperties(Members)
                .Where(p => p.PropertyType == typeof(T) && p.GetIndexParameters().Length == 0)
                .OrderBy(p => p.Name)
                .ToDictionary(p => p.Name, p => (T)p.GetValue(paintManager));
        }

        /// <summary>Renders the glyphs one under the other, 200 x 24 each, with their names.</summary>
        public static Bitmap RenderGlyphs(Dictionary<string, Glyph> glyphs, Color background)
        {
            // Each glyph takes a 24-pixel row plus a 4-pixel gap, after a 4-pixel top margin, so 3
            // glyphs give a height of 3 * 28 + 4 = 88. Of the 460-pixel width, the glyph uses x 4
            // to 204 and the name starts at 210.
            var bitmap = new Bitmap(460, glyphs.Count * 28 + 4);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (var host = new System.Windows.Forms.Control())
            {
                graphics.Clear(background);
                int top = 4;
                foreach (KeyValuePair<string, Glyph> glyph in glyphs)
                {
                    // top starts at 4 and grows by 28, so row n is drawn at y = 4 + 28n, and the
                    // name is placed 5 pixels lower to sit beside the glyph.
                    glyph.Value.Render(host, graphics, new Rectangle(4, top, 200, 24));
                    graphics.DrawString(glyph.Key, SystemFonts.DefaultFont, Brushes.Black, 210, top + 5);
                    top += 28;
                }
            }
            return bitmap;
        }

        public static void Main(string[] args)
        {
            // Without an argument the picture is written to this file name, relative to the
            // working directory.
            string output = args.Length > 0 ? args[0] : "navigation-bar-themes.png";
            // Two of the managers come from one factory instance, and the third is created
            // directly.
            var factory = new Elegant.Ui.NavigationBar.Theme.Office2013AzureDarkGrey.NavigationBarPaintManagerFactory();
            var themes = new Dictionary<string, object>
            {
                { "Office2013AzureDarkGrey grouped navigation bar", factory.GroupedNavigationBarPaintManager },
                { "Office2013AzureDarkGrey group items container", factory.NavigationBarGroupItemsContainerPaintManager },
                { "Windows10 grouped navigation bar", new Elegant.Ui.NavigationBar.Theme.Windows10.GroupedNavigationBarPaintManager() },
            };
            var bitmaps = new List<Bitmap>();
            foreach (KeyValuePair<string, object> theme in themes)
            {
                Console.WriteLine(theme.Key + ":");
                foreach (KeyValuePair<string, Padding> padding in Read<Padding>(theme.Value))
                    Console.WriteLine("  " + padding.Key + " = " + padding.Value);
                foreach (KeyValuePair<string, Color> color in Read<Color>(theme.Value))
                    Console.WriteLine("  " + color.Key + " = " + color.Value);
                // Managers that do not implement the grouped interface skip these measurements and
                // go straight to their glyphs.
                var grouped = theme.Value as IGroupedNavigationBarPaintManager;
                if (grouped != null)
                {
                    // The measurements take a bar, and one in Outlook behaviour mode matches the
                    // "(Outlook mode)" label printed below.
                    var bar = new GroupedNavigationBar { BehaviorMode = GroupedNavigationBarBehaviorMode.Outlook };
                    Console.WriteLine("  Outlook headers splitter height = " + grouped.MeasureOutlookHeadersSplitterHeight(bar));
                    Console.WriteLine("  Group header upper border line height (Outlook mode) = " + grouped.MeasureGroupHeaderUpperBorderLineHeight(bar));
                    // Asked twice, once for an icon bar with small group header images and once
                    // with large ones, so both paddings are printed.
                    Console.WriteLine("  Icon bar header button padding (small, large images) = " +
                        grouped.GetOutlookIconBarHeaderButtonPadding(new NavigationBarOutlookIconBar()) + ", " +
                        grouped.GetOutlookIconBarHeaderButtonPadding(new NavigationBarOutlookIconBar { UseLargeGroupHeaderImage = true }));
                }
                Dictionary<string, Glyph> glyphs = Read<Glyph>(theme.Value);
                // Counts the glyphs equal to Glyph.Empty according to the == operator on Glyph;
                // every glyph, including those, still gets a row in the bitmap.
                Console.WriteLine("  " + glyphs.Count + " glyphs, " + glyphs.Count(g => g.Value == Glyph.Empty) + " of them empty");
                bitmaps.Add(RenderGlyphs(glyphs, Color.White));
            }
            // The strips sit side by side, so the width is their sum and the height is the tallest
            // strip; shorter strips leave white below them. The list holds one strip per theme, so
            // Max is never called on an empty sequence.
            using (var picture = new Bitmap(bitmaps.Sum(b => b.Width), bitmaps.Max(b => b.Height)))
            {
                using (Graphics graphics = Graphics.FromImage(picture))
                {
                    graphics.Clear(Color.White);
                    int left = 0;
                    foreach (Bitmap bitmap in bitmaps)
                    {
                        graphics.DrawImage(bitmap, left, 0);
                        // Moves the next strip to the right edge of the one just drawn.
                        left += bitmap.Width;
                    }
                }
                // Written as PNG whatever extension the output path has.
                picture.Save(output, ImageFormat.Png);
            }
            Console.WriteLine("Glyphs rendered to " + output);
        }
    }
}
