namespace Elegant.Ui.Common.Theme.System
{
    /// <summary>
    /// Group boxes in the system look: the library's own painting, nothing of the theme's.
    /// </summary>
    public class GroupBoxPaintManager : IGroupBoxPaintManager
    {
    }
}
