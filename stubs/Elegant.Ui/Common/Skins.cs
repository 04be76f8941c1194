// Stand-in for the control library's skins and paint informations (Elegant.Ui): the settings a theme gives a kind of
// control, which theme systems (003, 005) override. Plain values; see stubs/Elegant.Ui/README.md.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui
{
    [Serializable]
    public class ControlSkin : IDisposable
    {
        public virtual Padding Padding { get; set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    [Serializable]
    public class CheckBoxSkin : ControlSkin
    {
        public virtual Size CheckSize { get; set; }
    }

    [Serializable]
    public class RadioButtonSkin : ControlSkin
    {
        public virtual Size CheckSize { get; set; }
    }

    [Serializable]
    public class TextBoxSkin : ControlSkin
    {
        public virtual Padding BorderThickness { get; set; }

        public virtual Padding EditorAreaSpace { get; set; }
    }

    [Serializable]
    public class PopupMenuDropDownSkin : ControlSkin
    {
        public virtual Size DropDownArrowSize { get; set; }
    }

    [Serializable]
    public class PopupMenuSeparatorSkin : ControlSkin
    {
        public virtual int SeparatorHeight { get; set; }
    }

    [Serializable]
    public class ApplicationMenuSkin : ControlSkin
    {
    }

    [Serializable]
    public class RibbonMdiButtonSkin : ControlSkin
    {
        public virtual Size Size { get; set; }
    }

    [Serializable]
    public class RibbonTabSeparatorSkin : ControlSkin
    {
        public virtual int SeparatorWidth { get; set; }
    }

    /// <summary>A form frame's top border: the glyphs whose opaque pixels cut the form's rounded top corners.</summary>
    [Serializable]
    public class FormFrameTopBorderSkin : ControlSkin
    {
        public virtual Glyph TopLeftCornerRegionMaskGlyph
        {
            get { return Glyph.Empty; }
        }

        public virtual Glyph TopRightCornerRegionMaskGlyph
        {
            get { return Glyph.Empty; }
        }
    }

    /// <summary>How a control part paints its text in one state.</summary>
    [Serializable]
    public class PaintInformation
    {
        public virtual Color ForegroundColor { get; set; }
    }

    [Serializable]
    public class ToggleButtonPaintInformation : PaintInformation
    {
    }

    [Serializable]
    public class PopupMenuButtonPaintInformation : PaintInformation
    {
    }

    [Serializable]
    public class PopupMenuDropDownPaintInformation : PaintInformation
    {
    }

    [Serializable]
    public class PopupMenuToggleButtonPaintInformation : PaintInformation
    {
    }
}
