/*
 * Design-time behavior for the unbound grid, inherited unchanged from GridControlDesigner.
 */
namespace Elegant.Ui.Grid.Design
{
    public class UnboundGridControlDesigner : GridControlDesigner
    {  
    }
}
