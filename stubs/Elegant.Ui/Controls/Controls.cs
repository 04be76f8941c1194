// Stand-in for the control library's controls (Elegant.Ui): hand-offs to the WinForms controls, with the
// extra members the samples call. Plain but working; see stubs/Elegant.Ui/README.md.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Elegant.Ui
{
    public class Panel : System.Windows.Forms.Panel
    {
        /// <summary>The designer's identifier of the control.</summary>
        public string Id { get; set; }
    }

    public class Label : System.Windows.Forms.Label
    {
        public string Id { get; set; }
    }

    public class TextBox : System.Windows.Forms.TextBox
    {
        public string Id { get; set; }
    }

    public class Button : System.Windows.Forms.Button
    {
        public string Id { get; set; }
    }

    public class ComboBox : System.Windows.Forms.ComboBox
    {
        public string Id { get; set; }

        /// <summary>Whether the text can be typed (a drop-down) or only chosen (a drop-down list).</summary>
        public bool Editable
        {
            get { return DropDownStyle != ComboBoxStyle.DropDownList; }
            set { DropDownStyle = value ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
        }
    }

    public class RadioButton : System.Windows.Forms.RadioButton
    {
        public string Id { get; set; }

        /// <summary>The group whose buttons exclude each other (WinForms groups the buttons of one parent).</summary>
        public string RadioGroupName { get; set; }
    }

    public class TabPage : System.Windows.Forms.TabPage
    {
        public string Id { get; set; }
        public System.Windows.Forms.Control ActiveControl { get; set; }
        public string KeyTip { get; set; }
    }

    public class TabControl : System.Windows.Forms.TabControl
    {
        public string Id { get; set; }

        public TabPage SelectedTabPage
        {
            get { return SelectedTab as TabPage; }
            set { SelectedTab = value; }
        }
    }

    public enum SliderStyle
    {
        Standard,
        Professional,
    }

    public delegate void SliderValueChangedEventHandler(object sender, SliderValueChangedEventArgs e);

    public class SliderValueChangedEventArgs : EventArgs
    {
    }

    public class Slider : TrackBar
    {
        public string Id { get; set; }
        public bool ShowMinMaxTicks { get; set; }
        public SliderStyle Style { get; set; }

        /// <summary>Whether the slider makes its window handle when it is created.</summary>
        public virtual bool ShouldCreateHandle
        {
            get { return false; }
        }

        public Slider()
        {
            // Mono's TrackBar raises its event without calling OnValueChanged.
            base.ValueChanged += delegate
            {
                if (ValueChanged != null)
                    ValueChanged(this, new SliderValueChangedEventArgs());
            };
        }

        public new event SliderValueChangedEventHandler ValueChanged;
    }
}
