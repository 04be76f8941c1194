/*
 * Collapsed group button under the mouse. It uses the hot visual-style state, but Normal in the
 * classic path, because Windows Forms ButtonState has no hover value.
 */
using System;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System
{
    using ButtonState = global::System.Windows.Forms.ButtonState;
    [Serializable]
    public class RibbonGroupCollapsedGlyphHovered : RibbonGroupCollapsedGlyphBase
    {
        #region Properties

        protected override UxThemeState ThemeState { get { return UxThemeState.Hot; } }
        protected override ButtonState State { get { return ButtonState.Normal; } }
        #endregion
    }
}
