// Does the control library's part for the "System" themes of the common controls (003) and the ribbon (005), as
// the library would: creates 003's CommonPaintManagerFactory and reads its paint managers, paints a slider's parts
// and reads the editors' colours through them, reads the skins and paint informations, renders every glyph of
// both themes onto a bitmap, each on the kind of control the library gives it, and saves it. There is no uxtheme
// here, so the themes' classic paths draw; glyphs that draw only through Win32 GDI on a device context (the form
// frame) are listed as such.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Elegant.Ui;
using Elegant.Ui.Common.Theme.System;

namespace SystemThemesExample
{
    public static class Program
    {
        /// <summary>Every public glyph, skin or paint-information class of the themes that can be created.</summary>
        public static IEnumerable<Type> ThemeTypes(Type baseType)
        {
            return new[] { typeof(CommonPaintManagerFactory).Assembly, typeof(Elegant.Ui.RibbonTheme.System.RibbonTabPageGlyph).Assembly }
                .SelectMany(assembly => assembly.GetExportedTypes())
                .Where(type => baseType.IsAssignableFrom(type) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
                .OrderBy(type => type.FullName);
        }

        /// <summary>Renders the glyphs one under the other, 120 x 22 each, with their names; returns those that failed.</summary>
        public static Bitmap RenderGlyphs(System.Windows.Forms.Control host, IList<Type> glyphTypes, IDictionary<string, string> failures)
        {
            var bitmap = new Bitmap(480, glyphTypes.Count * 26 + 4);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                int top = 4;
                foreach (Type type in glyphTypes)
                {
                    try
                    {
                        ((Glyph)Activator.CreateInstance(type)).Render(HostFor(type, host), graphics, new Rectangle(4, top, 120, 22));
                    }
                    catch (Exception exception)
                    {
                        failures[type.Name] = exception.GetBaseException().GetType().Name;
                    }
                    graphics.DrawString(type.FullName.Replace("Elegant.Ui.", ""), SystemFonts.DefaultFont, Brushes.Black, 130, top + 4);
                    top += 26;
                }
            }
            return bitmap;
        }

        /// <summary>
        /// The control the library hands a glyph: an up/down button for its glyph, a caption in the caption buttons'
        /// state (the ribbon's title bar for the ribbon's MDI buttons), else the given host.
        /// </summary>
        public static System.Windows.Forms.Control HostFor(Type glyphType, System.Windows.Forms.Control host)
        {
            if (glyphType == typeof(Elegant.Ui.RibbonTheme.System.NumericUpDownButtonGlyph))
                return new NumericUpDownButton { Size = host.Size, State = NumericUpDownButtonState.Normal };
            if (typeof(TitleBarButtonGlyphBase).IsAssignableFrom(glyphType))
                return new FormFrameCaption { Size = host.Size, State = FormFrameCaptionButtonState.Normal };
            if (typeof(Elegant.Ui.RibbonTheme.System.RibbonMdiButtonGlyphBase).IsAssignableFrom(glyphType))
                return new RibbonCustomTitleBar { Size = host.Size, State = Elegant.Ui.ButtonState.Normal };
            return host;
        }

        public static void Main(string[] args)
        {
            string output = args.Length > 0 ? args[0] : "system-themes.png";
            using (var factory = new CommonPaintManagerFactory())
            using (var host = new InputControlWithLabel { Size = new Size(120, 22), State = TextBoxState.Normal })
            {
                Console.WriteLine("CommonPaintManagerFactory:");
                foreach (PropertyInfo property in typeof(ICommonPaintManagerFactory).GetProperties())
                    Console.WriteLine("  {0}: {1}", property.Name, property.GetValue(factory).GetType().FullName);

                var text = (PopupMenuTextBoxPaintManager)factory.PopupMenuTextBoxPaintManager;
                Console.WriteLine("Text box in a popup menu: back colour {0}, text colour {1}, editor area space {2}, padding {3}",
                    text.GetEditorAreaBackColor(host).Name, text.GetTextColor(host).Name, text.GetEditorAreaSpace(host), text.GetPadding(host));
                Console.WriteLine("List box: selected back colour {0}, border {1}",
                    factory.ListBoxPaintManager.ItemSelectedBackgroundColor.Name, factory.ListBoxPaintManager.BorderSize);

                Console.WriteLine("Skins and paint informations:");
                foreach (Type type in ThemeTypes(typeof(ControlSkin)).Concat(ThemeTypes(typeof(PaintInformation))))
                {
                    object value = Activator.CreateInstance(type);
                    string members = string.Join(", ", type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)
                        .Where(property => property.GetIndexParameters().Length == 0)
                        .Select(property => property.Name + " " + SafeValue(property, value)));
                    Console.WriteLine("  {0}: {1}", type.Name, members);
                }

                var failures = new SortedDictionary<string, string>();
                List<Type> glyphTypes = ThemeTypes(typeof(Glyph)).ToList();
                // The glyphs' host: a drop-down (some arrows ask for one) with the application menu's skin (its frame reads it).
                using (var glyphHost = new DropDown { Size = new Size(120, 22), Skin = SkinManager.GetSkin("ApplicationMenu") })
                using (Bitmap glyphs = RenderGlyphs(glyphHost, glyphTypes, failures))
                using (Bitmap slider = PaintSlider(factory.SliderPaintManager))
                using (var picture = new Bitmap(Math.Max(glyphs.Width, slider.Width), glyphs.Height + slider.Height))
                {
                    using (Graphics graphics = Graphics.FromImage(picture))
                    {
                        graphics.Clear(Color.White);
                        graphics.DrawImage(slider, 0, 0);
                        graphics.DrawImage(glyphs, 0, slider.Height);
                    }
                    picture.Save(output, System.Drawing.Imaging.ImageFormat.Png);
                }
                Console.WriteLine("Rendered {0} glyphs and a slider into {1}.", glyphTypes.Count, output);
                foreach (KeyValuePair<string, string> failure in failures)
                    Console.WriteLine("  {0} needs the kind of control it is made for as host ({1}).", failure.Key, failure.Value);
            }
        }

        /// <summary>Paints a horizontal slider's buttons, track, thumb and ticks as the slider's parts would.</summary>
        public static Bitmap PaintSlider(ISliderPaintManager paintManager)
        {
            var bitmap = new Bitmap(240, 30);
            using (var slider = new Slider { TickStyle = TickStyle.Both })
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(SystemColors.Control);
                var previous = new SliderButton { Slider = slider, Direction = PreviousNextDirection.Previous, Size = new Size(20, 20) };
                var next = new SliderButton { Slider = slider, Direction = PreviousNextDirection.Next, Size = new Size(20, 20) };
                var track = new SliderTrack { Slider = slider, Size = new Size(180, 20) };
                var thumb = new SliderThumb { Slider = slider, Size = paintManager.GetThumbSize(new SliderThumb { Slider = slider }) };
                Paint(graphics, new Point(0, 5), previous, e => paintManager.PaintButton(previous, e));
                Paint(graphics, new Point(30, 5), track, e => paintManager.PaintTrack(track, e));
                Paint(graphics, new Point(110, 3), thumb, e => paintManager.PaintThumb(thumb, e));
                Paint(graphics, new Point(220, 5), next, e => paintManager.PaintButton(next, e));
                for (int x = 30; x <= 210; x += 30)
                    paintManager.DrawTick(slider, new Rectangle(new Point(x, 26), paintManager.GetTickSize(slider)), new PaintEventArgs(graphics, new Rectangle(0, 0, 240, 30)));
            }
            return bitmap;
        }

        private static void Paint(Graphics graphics, Point location, System.Windows.Forms.Control part, Action<PaintEventArgs> paint)
        {
            System.Drawing.Drawing2D.GraphicsState state = graphics.Save();
            graphics.TranslateTransform(location.X, location.Y);
            paint(new PaintEventArgs(graphics, part.ClientRectangle));
            graphics.Restore(state);
        }

        private static string SafeValue(PropertyInfo property, object owner)
        {
            try
            {
                return Convert.ToString(property.GetValue(owner));
            }
            catch (TargetInvocationException exception)
            {
                return "(" + exception.InnerException.GetType().Name + ")";
            }
        }
    }
}
