// Stand-in for the control library's paint-manager contracts and the control parts that theme systems (003, 005)
// paint (Elegant.Ui, Elegant.Ui.CommonFiles): the members the themes call or override, with the library's plain
// defaults. The controls here are parts the library lays out (kept out of the toolbox); they paint through the theme
// that is given them.
// See stubs/Elegant.Ui/README.md.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui
{
    public interface ICommonPaintManagerFactory : IPaintManagerFactory, IDisposable
    {
        IListBoxPaintManager ListBoxPaintManager { get; }
        ICheckedListBoxPaintManager CheckedListBoxPaintManager { get; }
        IPanelPaintManager PanelPaintManager { get; }
        IBackstageViewPaintManager BackstageViewPaintManager { get; }
        ISliderPaintManager SliderPaintManager { get; }
        ISliderPaintManager StatusBarSliderPaintManager { get; }
        IGroupBoxPaintManager GroupBoxPaintManager { get; }
        ISliderPaintManager BackstageViewSliderPaintManager { get; }
        ICommonPaintManager CommonPaintManager { get; }
        IPopupMenuTextBoxPaintManager PopupMenuTextBoxPaintManager { get; }
        IPopupMenuComboBoxPaintManager PopupMenuComboBoxPaintManager { get; }
        IPopupMenuNumericUpDownPaintManager PopupMenuNumericUpDownPaintManager { get; }
        IPopupMenuDateTimePickerPaintManager PopupMenuDateTimePickerPaintManager { get; }
        IPopupMenuMaskedTextBoxPaintManager PopupMenuMaskedTextBoxPaintManager { get; }
        IPopupMenuSplitButtonPaintManager PopupMenuSplitButtonPaintManager { get; }
    }

    public interface IListBoxPaintManager
    {
        int BorderSize { get; }
        Color ListBoxBackgroundColor { get; }
        Color ItemSelectedBackgroundColor { get; }
        Color ItemHoveredBackgroundColor { get; }
        Color ItemSelectedTextColor { get; }
        Color ItemHoveredTextColor { get; }
        Color ItemNormalTextColor { get; }
    }

    public interface ICheckedListBoxPaintManager : IListBoxPaintManager
    {
        void PaintItemCheckBox(CheckedListBox listBox, CheckedListBoxItemControl itemControl, object item, int itemIndex, bool isSelected, bool isHovered, CheckState checkState, Graphics g, Rectangle rect);
        Size GetItemCheckBoxSize(CheckedListBox listBox);
        int DistanceBetweenCheckBoxAndText { get; }
    }

    public interface IPanelPaintManager
    {
    }

    public interface IBackstageViewPaintManager
    {
    }

    public interface IGroupBoxPaintManager
    {
    }

    public interface ICommonPaintManager
    {
    }

    public interface ISliderPaintManager
    {
        void PaintButton(SliderButton button, PaintEventArgs e);
        void PaintTrack(SliderTrack track, PaintEventArgs e);
        void PaintThumb(SliderThumb thumb, PaintEventArgs e);
        void DrawTick(Slider slider, Rectangle bounds, PaintEventArgs e);
        Size GetButtonSize(SliderButton button);
        Size GetThumbSize(SliderThumb thumb);
        Size GetTickSize(Slider slider);
        int GetThumbOffset(SliderThumb thumb);
        int GetTrackWithButtonOverlappingSize(SliderButton button);
        System.Windows.Forms.Padding GetPadding(Slider slider);
    }

    /// <summary>What an editor in a popup menu paints besides itself: the selection and the image box.</summary>
    public interface IPopupMenuEditorPaintManager
    {
        int DefaultImageBoxWidth { get; }
        System.Windows.Forms.Padding ImageMargin { get; }
        int ImageBoxRightMargin { get; }
        void DrawSelection(Control control, PaintEventArgs e);
        void DrawImageBox(Control control, PaintEventArgs e, Rectangle bounds);
    }

    public interface IPopupMenuTextBoxPaintManager : IPopupMenuEditorPaintManager
    {
    }

    public interface IPopupMenuMaskedTextBoxPaintManager : IPopupMenuEditorPaintManager
    {
    }

    public interface IPopupMenuComboBoxPaintManager : IPopupMenuEditorPaintManager
    {
    }

    public interface IPopupMenuNumericUpDownPaintManager : IPopupMenuEditorPaintManager
    {
    }

    public interface IPopupMenuDateTimePickerPaintManager : IPopupMenuEditorPaintManager
    {
    }

    public interface IPopupMenuSplitButtonPaintManager : IPopupMenuEditorPaintManager
    {
    }

    /// <summary>List-box colours; a theme overrides them.</summary>
    public abstract class ListBoxPaintManagerBase : IListBoxPaintManager
    {
        public virtual int BorderSize { get { return 1; } }
        public virtual Color ListBoxBackgroundColor { get { return SystemColors.Window; } }
        public virtual Color ItemSelectedBackgroundColor { get { return SystemColors.Highlight; } }
        public virtual Color ItemHoveredBackgroundColor { get { return SystemColors.Control; } }
        public virtual Color ItemSelectedTextColor { get { return SystemColors.HighlightText; } }
        public virtual Color ItemHoveredTextColor { get { return SystemColors.ControlText; } }
        public virtual Color ItemNormalTextColor { get { return SystemColors.WindowText; } }
    }

    /// <summary>The panel's default painting: nothing of the theme's own.</summary>
    public class PanelPaintManagerBase : IPanelPaintManager
    {
    }

    public enum TextBoxState { Normal, Hovered, NormalReadOnly, HoveredReadOnly, PressedReadOnly }

    public enum NumericUpDownState { Normal, Disabled }

    public enum DateTimePickerState { Normal, Disabled }

    public enum NumericUpDownButtonState { Normal, Pressed }

    public enum PreviousNextDirection { Previous, Next }

    public enum FormFrameCaptionButtonState { Normal, Hot, Pressed, InactiveNormal, InactiveHot }

    /// <summary>A text input with a label; its State is a TextBoxState, NumericUpDownState or DateTimePickerState.</summary>
    [ToolboxItem(false)]
    public class InputControlWithLabel : Control
    {
    }

    public class CheckedListBox : Control
    {
    }

    [ToolboxItem(false)]
    public class CheckedListBoxItemControl : Control
    {
    }

    /// <summary>A drop-down button of an editor.</summary>
    [ToolboxItem(false)]
    public class DropDown : Control
    {
        public bool IsPopupOpen { get; set; }
    }

    [ToolboxItem(false)]
    public class NumericUpDownButton : Control
    {
        public bool IsUpButton { get; set; }
    }

    [ToolboxItem(false)]
    public class DateTimePickerUpDownButton : Control
    {
        public bool IsUpButton { get; set; }
    }

    [ToolboxItem(false)]
    public class SplitButtonChildButton : Control
    {
    }

    [ToolboxItem(false)]
    public class SplitButtonChildDropDown : Control
    {
    }

    /// <summary>A button with a drop-down part beside it.</summary>
    public class SplitButton : Control
    {
        private readonly SplitButtonChildButton _button = new SplitButtonChildButton();
        private readonly SplitButtonChildDropDown _dropDown = new SplitButtonChildDropDown();

        public SplitButtonChildButton Button { get { return _button; } }

        public SplitButtonChildDropDown DropDown { get { return _dropDown; } }
    }

    /// <summary>A part of a slider: a previous/next button, the track or the thumb.</summary>
    [ToolboxItem(false)]
    public class SliderPart : Control
    {
        public Slider Slider { get; set; }

        public bool MousePressing { get; set; }
    }

    public class SliderButton : SliderPart
    {
        public PreviousNextDirection Direction { get; set; }
    }

    public class SliderTrack : SliderPart
    {
    }

    public class SliderThumb : SliderPart
    {
    }

    /// <summary>A form's own frame: the caption and the four borders around the form.</summary>
    public class FormFrame
    {
        public FormFrame(Form form)
        {
            Form = form;
            Caption = new FormFrameCaption { FormFrame = this, Height = SystemInformation.CaptionHeight };
            TopBorder = new FormFrameTopBorder { FormFrame = this, Height = SystemInformation.FrameBorderSize.Height };
            BottomBorder = new FormFrameBottomBorder { FormFrame = this, Height = SystemInformation.FrameBorderSize.Height };
            LeftBorder = new FormFrameLeftBorder { FormFrame = this, Width = SystemInformation.FrameBorderSize.Width };
            RightBorder = new FormFrameRightBorder { FormFrame = this, Width = SystemInformation.FrameBorderSize.Width };
        }

        public Form Form { get; private set; }
        public FormFrameCaption Caption { get; private set; }
        public FormFrameTopBorder TopBorder { get; private set; }
        public FormFrameBottomBorder BottomBorder { get; private set; }
        public FormFrameLeftBorder LeftBorder { get; private set; }
        public FormFrameRightBorder RightBorder { get; private set; }
    }

    [ToolboxItem(false)]
    public class FormFramePart : Control
    {
        public FormFrame FormFrame { get; set; }
    }

    public class FormFrameCaption : FormFramePart
    {
        public bool IncludeInNonClientArea { get; set; }
    }

    public class FormFrameTopBorder : FormFramePart
    {
    }

    public class FormFrameBottomBorder : FormFramePart
    {
    }

    public class FormFrameLeftBorder : FormFramePart
    {
    }

    public class FormFrameRightBorder : FormFramePart
    {
    }
}

namespace Elegant.Ui.CommonFiles
{
    /// <summary>The slider's orientation, named here for theme code that does not import WinForms.</summary>
    public static class Orientation
    {
        public const System.Windows.Forms.Orientation Horizontal = System.Windows.Forms.Orientation.Horizontal;
    }

    /// <summary>The slider's tick style, named here for theme code that does not import WinForms.</summary>
    public static class TickStyle
    {
        public const System.Windows.Forms.TickStyle None = System.Windows.Forms.TickStyle.None;
        public const System.Windows.Forms.TickStyle TopLeft = System.Windows.Forms.TickStyle.TopLeft;
        public const System.Windows.Forms.TickStyle Both = System.Windows.Forms.TickStyle.Both;
    }

    /// <summary>The library's default slider painting; a theme overrides the parts it draws itself.</summary>
    public abstract class SliderPaintManagerBase : ISliderPaintManager
    {
        public virtual void PaintButton(SliderButton button, PaintEventArgs e) { GetButtonGlyph(button).Render(button, e.Graphics, button.ClientRectangle); }
        public virtual void PaintTrack(SliderTrack track, PaintEventArgs e) { GetTrackGlyph(track).Render(track, e.Graphics, track.ClientRectangle); }
        public virtual void PaintThumb(SliderThumb thumb, PaintEventArgs e) { GetThumbGlyph(thumb).Render(thumb, e.Graphics, thumb.ClientRectangle); }
        public virtual void DrawTick(Slider slider, Rectangle bounds, PaintEventArgs e) { GetTickGlyph(slider).Render(slider, e.Graphics, bounds); }
        public virtual Glyph GetButtonGlyph(SliderButton button) { return Glyph.Empty; }
        public virtual Glyph GetTrackGlyph(SliderTrack track) { return Glyph.Empty; }
        public virtual Glyph GetThumbGlyph(SliderThumb thumb) { return Glyph.Empty; }
        public virtual Glyph GetTickGlyph(Slider slider) { return Glyph.Empty; }
        public virtual Size GetButtonSize(SliderButton button) { return new Size(16, 16); }
        public virtual Size GetThumbSize(SliderThumb thumb) { return new Size(11, 19); }
        public virtual Size GetTickSize(Slider slider) { return new Size(1, 4); }
        public virtual int GetThumbOffset(SliderThumb thumb) { return 0; }
        public virtual int GetTrackWithButtonOverlappingSize(SliderButton button) { return 0; }
        public virtual System.Windows.Forms.Padding GetPadding(Slider slider) { return System.Windows.Forms.Padding.Empty; }
        protected virtual int GetTrackThickness(SliderTrack track) { return 4; }
    }

    /// <summary>The library's default text-box painting: window colours and no border glyph.</summary>
    public abstract class TextBoxPaintManagerBase
    {
        public virtual Color GetEditorAreaBackColor(InputControlWithLabel control) { return SystemColors.Window; }
        public virtual Color GetTextColor(System.Windows.Forms.Control control) { return SystemColors.WindowText; }
        public virtual Glyph GetBorderGlyph(InputControlWithLabel control) { return Glyph.Empty; }
        public virtual System.Windows.Forms.Padding GetEditorAreaSpace(InputControlWithLabel control) { return System.Windows.Forms.Padding.Empty; }
        public virtual System.Windows.Forms.Padding GetPadding(System.Windows.Forms.Control control) { return System.Windows.Forms.Padding.Empty; }
    }

    public abstract class NumericUpDownPaintManagerBase : TextBoxPaintManagerBase
    {
        protected virtual Glyph GetUpDownButtonGlyph(NumericUpDownButton button) { return Glyph.Empty; }
        protected virtual Image GetUpDownButtonArrow(NumericUpDownButton button) { return null; }
    }

    public abstract class DateTimePickerPaintManagerBase : TextBoxPaintManagerBase
    {
        protected virtual Glyph GetDropDownButtonGlyph(DropDown dropDown) { return Glyph.Empty; }
        protected virtual Image GetDropDownArrow(DropDown dropDown) { return null; }
        protected virtual Glyph GetUpDownButtonGlyph(DateTimePickerUpDownButton button) { return Glyph.Empty; }
        protected virtual Image GetUpDownButtonArrow(DateTimePickerUpDownButton button) { return null; }
    }

    public abstract class SplitButtonPaintManagerBase
    {
        public virtual Color GetTextColor(System.Windows.Forms.Control control) { return SystemColors.ControlText; }
        public virtual Glyph GetBackgroundGlyph(System.Windows.Forms.Control control) { return Glyph.Empty; }
        public virtual System.Windows.Forms.Padding GetButtonPadding(SplitButton splitButton) { return System.Windows.Forms.Padding.Empty; }
        public virtual System.Windows.Forms.Padding GetDropDownPadding(SplitButton splitButton) { return System.Windows.Forms.Padding.Empty; }
        public virtual System.Windows.Forms.Padding GetPadding(System.Windows.Forms.Control control) { return System.Windows.Forms.Padding.Empty; }
        public virtual Color GetDescriptionTextColor(SplitButton splitButton) { return SystemColors.GrayText; }
        protected virtual Size GetDropDownArrowSize(SplitButtonChildDropDown dropDown) { return new Size(5, 3); }
        protected virtual Glyph GetButtonBackgroundGlyph(SplitButtonChildButton button) { return Glyph.Empty; }
        protected virtual Glyph GetDropDownBackgroundGlyph(SplitButtonChildDropDown dropDown) { return Glyph.Empty; }
        protected virtual Image GetDropDownArrow(SplitButtonChildDropDown dropDown) { return null; }
    }

    /// <summary>The backstage view's painting, as the library ships it: nothing of its own here.</summary>
    public class BackstageViewPaintManager : IBackstageViewPaintManager
    {
    }
}
