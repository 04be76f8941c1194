// Stand-in for the control library's skin manager (Elegant.Ui.SkinManager). Loading a theme is plain here:
// the stand-in controls paint in their own plain way whatever theme is asked for.
namespace Elegant.Ui
{
    public enum EmbeddedTheme
    {
        Office2010Silver,
    }

    public enum Product
    {
        Grid,
    }

    public static class SkinManager
    {
        public static void LoadEmbeddedTheme(EmbeddedTheme theme, Product product)
        {
        }
    }
}

namespace Elegant.Ui
{
    public enum DateTimePickerFormat
    {
        Long = 1,
        Short = 2,
        Time = 4,
        Custom = 8,
    }
}

namespace Elegant.Ui.Common.Drawing
{
    /// <summary>The library's drawing helpers; the built files import the namespace and call none of them.</summary>
    internal static class DrawingHelpers
    {
    }
}
