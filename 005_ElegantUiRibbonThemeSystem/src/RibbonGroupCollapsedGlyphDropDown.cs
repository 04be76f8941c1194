/*
 * Collapsed group button shown while its drop-down is open. It is drawn pushed in both the themed
 * and the classic paths.
 */
using System;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System
{
    using ButtonState = global::System.Windows.Forms.ButtonState;
    [Serializable]
    public class RibbonGroupCollapsedGlyphDropDown : RibbonGroupCollapsedGlyphBase
    {
        #region Properties

        protected override UxThemeState ThemeState { get { return UxThemeState.Pushed; } }
        protected override ButtonState State { get { return ButtonState.Pushed; } }
        #endregion
    }
}
