/*
 * Gives ribbon tab separators zero width when visual styles are off, so they take no space. With
 * styles on, the base skin's width applies.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class SystemRibbonTabSeparatorSkin : RibbonTabSeparatorSkin
    {
        #region Public

        public override int SeparatorWidth { get { if (!UxThemeUtilities.IsThemed()) return 0; return base.SeparatorWidth; } }
        #endregion
    }
}
