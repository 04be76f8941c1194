// Stand-in for the control library's message box (Elegant.Ui.MessageBox): hands on to the WinForms one.
using System.Windows.Forms;

namespace Elegant.Ui
{
    public enum MessageBoxButtons
    {
        OK = 0,
        YesNo = 4,
        RetryCancel = 5,
    }

    public enum MessageBoxIcon
    {
        Error = 16,
        Warning = 48,
        Information = 64,
    }

    public enum MessageBoxDefaultButton
    {
        Button1 = 0,
        Button2 = 256,
    }

    public static class MessageBox
    {
        public static DialogResult Show(string text)
        {
            return System.Windows.Forms.MessageBox.Show(text);
        }

        public static DialogResult Show(IWin32Window owner, string text)
        {
            return System.Windows.Forms.MessageBox.Show(owner, text);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return System.Windows.Forms.MessageBox.Show(owner, text, caption, (System.Windows.Forms.MessageBoxButtons)buttons,
                (System.Windows.Forms.MessageBoxIcon)icon, (System.Windows.Forms.MessageBoxDefaultButton)defaultButton);
        }
    }
}
