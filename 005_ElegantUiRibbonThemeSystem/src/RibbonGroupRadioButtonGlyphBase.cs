/*
 * Base class for radio button glyphs, built like the check box base. The BUTTON visual style draws
 * the radio part in the subclass's ThemeState. Without a theme handle, RenderNonThemed draws the
 * classic look, which is nothing unless a subclass overrides it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public abstract class RibbonGroupRadioButtonGlyphBase : Glyph
    {
        #region Paint Methods

        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
        {
            IntPtr buttonThemeHandle = UxThemeHandleCache.GetThemeHandle(control, "BUTTON");
            if (buttonThemeHandle != IntPtr.Zero)
            {
                // Mirroring comes from the control's own RightToLeft setting rather than from the
                // rtlCorrection argument. Yes turns mirroring off; No and Inherit leave it on.
                bool mirrorImages = !(control.RightToLeft == RightToLeft.Yes);
                UxThemeUtilities.DrawThemeBackground(
                    control,
                    buttonThemeHandle,
                    g,
                    Convert.ToInt32(UxThemePart.RadioButton),
                    Convert.ToInt32(ThemeState),
                    bounds,
                    mirrorImages);
            }
            else
            {
                RenderNonThemed(g, bounds);
            }
        }

        protected virtual void RenderNonThemed(Graphics g, Rectangle bounds)
        {
        }

        #endregion
        #region Properties

        protected abstract UxThemeState ThemeState { get; }

        #endregion
    }
}
