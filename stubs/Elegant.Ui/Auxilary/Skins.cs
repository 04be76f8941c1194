// Stand-in for the control library's older skin types (Elegant.Auxilary): a skinned button and the glyphs
// and paddings its skin is made of. Plain but working; see stubs/Elegant.Ui/README.md.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Auxilary
{
    public struct Padding
    {
        public Padding(int left, int top, int right, int bottom)
            : this()
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }
    }

    /// <summary>An image drawn into a rectangle less its padding.</summary>
    public class SkinGlyph
    {
        public SkinGlyph(Padding padding, Image image)
        {
            Padding = padding;
            Image = image;
        }

        public Padding Padding { get; private set; }
        public Image Image { get; private set; }
    }

    /// <summary>A named glyph that fills an area with a colour and an optional image.</summary>
    public class TextureGlyph : SkinGlyph
    {
        public TextureGlyph(Color color, string name, Padding padding, Image image, DockStyle dock)
            : base(padding, image)
        {
            Color = color;
            Name = name;
        }

        public Color Color { get; private set; }
        public string Name { get; private set; }
    }

    /// <summary>How a button looks in one of its states: a background colour and a glyph.</summary>
    public class ButtonSkinElement
    {
        public ButtonSkinElement(Color backgroundColor, SkinGlyph glyph)
        {
            BackgroundColor = backgroundColor;
            Glyph = glyph;
        }

        public Color BackgroundColor { get; private set; }
        public SkinGlyph Glyph { get; private set; }
    }

    /// <summary>A button's looks when normal, hovered, pressed and disabled.</summary>
    public class ButtonSkin
    {
        public ButtonSkin(ButtonSkinElement normal, ButtonSkinElement hovered, ButtonSkinElement pressed, ButtonSkinElement disabled)
        {
            Normal = normal;
            Hovered = hovered;
            Pressed = pressed;
            Disabled = disabled;
        }

        public ButtonSkinElement Normal { get; private set; }
        public ButtonSkinElement Hovered { get; private set; }
        public ButtonSkinElement Pressed { get; private set; }
        public ButtonSkinElement Disabled { get; private set; }
    }

    public enum ButtonState
    {
        Normal,
        Pushed,
    }

    /// <summary>A button that paints its skin's element for its state and raises Click.</summary>
    public class Button : Control
    {
        private bool _hovered;
        private bool _pressed;
        private ButtonSkin _skin;

        public Button()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);
        }

        public Color DisabledForeColor { get; set; }
        public ButtonState State { get; set; }

        public ButtonSkin Skin
        {
            get { return _skin; }
            set { _skin = value; Invalidate(); }
        }

        private ButtonSkinElement CurrentElement
        {
            get
            {
                if (_skin == null)
                    return null;
                if (!Enabled)
                    return _skin.Disabled;
                if (_pressed || State == ButtonState.Pushed)
                    return _skin.Pressed;
                return _hovered ? _skin.Hovered : _skin.Normal;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            ButtonSkinElement element = CurrentElement;
            if (element != null)
            {
                using (var brush = new SolidBrush(element.BackgroundColor))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                // An element without an image (the disabled one) shows the normal image.
                SkinGlyph glyph = element.Glyph.Image != null ? element.Glyph : _skin.Normal.Glyph;
                if (glyph.Image != null)
                {
                    Padding padding = glyph.Padding;
                    e.Graphics.DrawImage(glyph.Image, Rectangle.FromLTRB(padding.Left, padding.Top, Width - padding.Right, Height - padding.Bottom));
                }
            }
            if (!string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : DisabledForeColor);
            base.OnPaint(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _hovered = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hovered = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _pressed = e.Button == MouseButtons.Left;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            Invalidate();
            base.OnEnabledChanged(e);
        }
    }
}
