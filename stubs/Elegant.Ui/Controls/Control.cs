// Stand-in for the control library's controls (Elegant.Ui): their common base. See stubs/Elegant.Ui/README.md.
using System.ComponentModel;

namespace Elegant.Ui
{
    /// <summary>The base of the library's controls: a WinForms control.</summary>
    [ToolboxItem(false)]
    public class Control : System.Windows.Forms.Control
    {
    }
}
