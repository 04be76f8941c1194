/*
 * Design-time behavior for the virtual grid, inherited unchanged from GridControlDesigner.
 */
namespace Elegant.Ui.Grid.Design
{
    public class VirtualGridControlDesigner : GridControlDesigner
    {  
    }
}
