// Stand-in for the control library's glyphs (Elegant.Ui): what the themes derive from and call. A glyph
// paints a part of a control into a rectangle. Plain but working; see stubs/Elegant.Ui/README.md.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui
{
    /// <summary>Fills its bounds with its colour (nothing for Glyph.Empty or a transparent colour).</summary>
    [Serializable]
    public class Glyph : IDisposable
    {
        public static readonly Glyph Empty = new Glyph();

        private readonly Color _color;

        public Glyph()
        {
        }

        public Glyph(Color color)
        {
            _color = color;
        }

        public Glyph(Color color, string id)
            : this(color)
        {
        }

        /// <summary>The size the glyph wants; a plain colour has none.</summary>
        public virtual Size DesiredSize
        {
            get { return Size.Empty; }
        }

        public void Render(System.Windows.Forms.Control control, Graphics graphics, Rectangle bounds)
        {
            Render(control, graphics, bounds, false);
        }

        public virtual void Render(System.Windows.Forms.Control control, Graphics graphics, Rectangle bounds, bool rtlCorrection)
        {
            if (_color.A == 0 || bounds.Width <= 0 || bounds.Height <= 0)
                return;
            using (var brush = new SolidBrush(_color))
                graphics.FillRectangle(brush, bounds);
        }

        /// <summary>Renders through a device context, as a form's non-client painting does.</summary>
        public virtual void Render(System.Windows.Forms.Control control, IntPtr hdc, Rectangle bounds)
        {
            using (Graphics graphics = Graphics.FromHdc(hdc))
                Render(control, graphics, bounds, false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    /// <summary>
    /// Draws a bitmap: stretched into the bounds with its padding as the unstretched border (docked None or
    /// Fill), or at its own size against the side it is docked to.
    /// </summary>
    [Serializable]
    public class TextureGlyph : Glyph
    {
        private Bitmap _bitmap;
        private Padding _padding;

        public TextureGlyph()
        {
        }

        public TextureGlyph(Bitmap bitmap, Padding padding)
            : this(bitmap, padding, DockStyle.None)
        {
        }

        public TextureGlyph(Bitmap bitmap, Padding padding, DockStyle glyphAlignment)
        {
            _bitmap = bitmap;
            _padding = padding;
            GlyphAlignment = glyphAlignment;
        }

        public TextureGlyph(string id, Padding padding, Bitmap bitmap)
            : this(bitmap, padding)
        {
        }

        public DockStyle GlyphAlignment { get; set; }

        public override Size DesiredSize
        {
            get { return _bitmap != null ? _bitmap.Size : Size.Empty; }
        }

        public override void Render(System.Windows.Forms.Control control, Graphics graphics, Rectangle bounds, bool rtlCorrection)
        {
            if (_bitmap == null || bounds.Width <= 0 || bounds.Height <= 0)
                return;
            Size size = _bitmap.Size;
            switch (GlyphAlignment)
            {
                case DockStyle.Left:
                case DockStyle.Right:
                case DockStyle.Top:
                case DockStyle.Bottom:
                    int x = GlyphAlignment == DockStyle.Left ? bounds.Left : GlyphAlignment == DockStyle.Right ? bounds.Right - size.Width : bounds.Left + (bounds.Width - size.Width) / 2;
                    int y = GlyphAlignment == DockStyle.Top ? bounds.Top : GlyphAlignment == DockStyle.Bottom ? bounds.Bottom - size.Height : bounds.Top + (bounds.Height - size.Height) / 2;
                    graphics.DrawImage(_bitmap, new Rectangle(x, y, size.Width, size.Height));
                    return;
            }
            // Nine parts: the corners keep their size, the edges stretch one way, the middle both ways.
            int[] sourceX = { 0, _padding.Left, size.Width - _padding.Right, size.Width };
            int[] sourceY = { 0, _padding.Top, size.Height - _padding.Bottom, size.Height };
            int[] targetX = { bounds.Left, bounds.Left + _padding.Left, bounds.Right - _padding.Right, bounds.Right };
            int[] targetY = { bounds.Top, bounds.Top + _padding.Top, bounds.Bottom - _padding.Bottom, bounds.Bottom };
            for (int row = 0; row < 3; row++)
                for (int column = 0; column < 3; column++)
                {
                    var source = Rectangle.FromLTRB(sourceX[column], sourceY[row], sourceX[column + 1], sourceY[row + 1]);
                    var target = Rectangle.FromLTRB(targetX[column], targetY[row], targetX[column + 1], targetY[row + 1]);
                    if (source.Width > 0 && source.Height > 0 && target.Width > 0 && target.Height > 0)
                        graphics.DrawImage(_bitmap, target, source, GraphicsUnit.Pixel);
                }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _bitmap != null)
            {
                _bitmap.Dispose();
                _bitmap = null;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>A theme's paint managers, which the library reads from the factory.</summary>
    public interface IPaintManagerFactory
    {
    }

    /// <summary>Loads a theme's resources; the library could redirect image lookups through it.</summary>
    public class ThemeResourceManager : System.Resources.ResourceManager
    {
        public ThemeResourceManager(string baseName, System.Reflection.Assembly assembly)
            : base(baseName, assembly)
        {
        }

        public ThemeResourceManager(string baseName, System.Reflection.Assembly assembly, Type usingResourceSet)
            : base(baseName, assembly, usingResourceSet)
        {
        }

        public ThemeResourceManager(Type resourceSource)
            : base(resourceSource)
        {
        }
    }
}
