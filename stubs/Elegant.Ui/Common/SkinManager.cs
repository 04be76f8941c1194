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
        // The loaded theme's skins and glyphs by id: here a plain default theme with the ids the themes read.
        private static readonly System.Collections.Generic.Dictionary<string, ControlSkin> _skins = new System.Collections.Generic.Dictionary<string, ControlSkin>
        {
            { "CheckBox.SmallImage", new CheckBoxSkin { CheckSize = new System.Drawing.Size(13, 13) } },
            { "ApplicationMenu", new ApplicationMenuSkin { Padding = new System.Windows.Forms.Padding(2) } },
        };

        public static ControlSkin GetSkin(string id)
        {
            return _skins[id];
        }

        /// <summary>The glyph of the id: check marks fill with the text colour, other ids are empty.</summary>
        public static Glyph GetGlyph(string id)
        {
            return id.EndsWith(".Check") ? new Glyph(System.Drawing.SystemColors.ControlText) : Glyph.Empty;
        }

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
