/*
 * Collapsed group button at rest. Both the visual-style and the classic paths draw it in the
 * normal state, and the base class adds any contextual tint.
 */
using System;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System
{
    using ButtonState = global::System.Windows.Forms.ButtonState;
    [Serializable]
    public class RibbonGroupCollapsedGlyphNormal : RibbonGroupCollapsedGlyphBase
    {
        #region Properties

        protected override UxThemeState ThemeState { get { return UxThemeState.Normal; } }
        protected override ButtonState State { get { return ButtonState.Normal; } }
        #endregion
    }
}
