// Stand-in for the control library's controls' base (Elegant.Ui.Control), kept in the common assembly so that the
// grid, an Elegant.Ui control, derives from it. See stubs/Elegant.Ui/README.md.
namespace Elegant.Ui
{
    /// <summary>The base of the library's controls: a WinForms control.</summary>
    public abstract class Control : System.Windows.Forms.Control
    {
    }
}
