namespace Elegant.Ui.Common.Theme.System
{
    /// <summary>
    /// Painting shared by all controls in the system look: the library's own, nothing of the theme's.
    /// </summary>
    public class CommonPaintManager : ICommonPaintManager
    {
    }
}
