/*
 * Sizes the ribbon's MDI buttons like window caption buttons when visual styles are off, and keeps
 * the base skin's size when they are on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class SystemRibbonMdiButtonSkin : RibbonMdiButtonSkin
    {
        #region Public

        public override Size Size
        {
            get
            {
                if (!UxThemeUtilities.IsThemed()) return SystemInformation.CaptionButtonSize;
                return base.Size;
            }
        }
        #endregion
    }
}
