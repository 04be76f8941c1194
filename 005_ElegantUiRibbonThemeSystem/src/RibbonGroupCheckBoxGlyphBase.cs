/*
 * Base class for check box glyphs. Render draws the visual-style check box part in the state a
 * subclass names through ThemeState. When no BUTTON theme handle exists, it calls RenderNonThemed,
 * which subclasses override to draw the classic look.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public abstract class RibbonGroupCheckBoxGlyphBase : Glyph
    {
        #region Paint Methods

        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
        {
            IntPtr checkBoxThemeHandle = UxThemeHandleCache.GetThemeHandle(control, "BUTTON");
            if (checkBoxThemeHandle != IntPtr.Zero)
            {
                // Mirroring is on unless the caller asked for right-to-left correction.
                bool mirrorImages = !rtlCorrection;
                UxThemeUtilities.DrawThemeBackground(
                    control,
                    checkBoxThemeHandle,
                    g,
                    Convert.ToInt32(UxThemePart.CheckBox),
                    Convert.ToInt32(ThemeState),
                    bounds,
                    mirrorImages);
            }
            else
            {
                RenderNonThemed(g, bounds);
            }
        }

        /// <summary>
        /// Empty by default, so a subclass that does not override it draws nothing when no theme is
        /// available.
        /// </summary>
        protected virtual void RenderNonThemed(Graphics g, Rectangle bounds)
        {
        }

        #endregion
        #region Properties

        protected abstract UxThemeState ThemeState { get; }

        #endregion
    }
}
