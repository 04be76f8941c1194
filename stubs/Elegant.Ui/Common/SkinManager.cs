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
