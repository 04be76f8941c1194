/*
 * Paints popup-menu combo boxes exactly as popup-menu text boxes, adding nothing.
 */
namespace Elegant.Ui.Common.Theme.System
{
    public class PopupMenuComboBoxPaintManager : PopupMenuTextBoxPaintManager, IPopupMenuComboBoxPaintManager
    {
    }
}
