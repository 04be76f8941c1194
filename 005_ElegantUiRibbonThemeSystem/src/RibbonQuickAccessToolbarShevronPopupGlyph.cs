/*
 * Paints the popup that opens from the quick access toolbar chevron. It uses the menu popup
 * background and border from the MENU visual style, or the fallback in RenderNonThemed when no
 * such theme handle exists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class RibbonQuickAccessToolbarShevronPopupGlyph : Glyph
    {
        #region Paint Methods

        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
        {
            IntPtr menuThemeHandle = UxThemeHandleCache.GetThemeHandle(control, "MENU");
            if (menuThemeHandle != IntPtr.Zero)
            {
                // Both parts are drawn over the same rectangle, background first so that the
                // border stays visible on top.
                UxThemeUtilities.DrawThemeBackground(
                    menuThemeHandle,
                    g,
                    Convert.ToInt32(UxThemePart.PopupBackground),
                    0,
                    Control.RectangleToWindowfulParent(control, bounds));
                UxThemeUtilities.DrawThemeBackground(
                    menuThemeHandle,
                    g,
                    Convert.ToInt32(UxThemePart.PopupBorders),
                    0,
                    Control.RectangleToWindowfulParent(control, bounds));
            }
            else
            {
                RenderNonThemed(control, g, bounds);
            }
        }

        /// <summary>
        /// Chooses between two looks. When visual styles are on, it draws a flat window fill with a
        /// dark outline; when they are off, a control-coloured fill with a raised 3D border.
        /// </summary>
        protected virtual void RenderNonThemed(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds)
        {
            if (UxThemeUtilities.IsThemed())
            {
                g.FillRectangle(SystemBrushes.Window, bounds);
                Rectangle borderBounds = bounds;
                // Pulls the outline in by one pixel, because DrawRectangle paints Width+1 by
                // Height+1 pixels.
                borderBounds.Width -= 1;
                borderBounds.Height -= 1;
                g.DrawRectangle(SystemPens.ControlDark, borderBounds);
            }
            else
            {
                using (Brush b = new SolidBrush(SystemColors.Control))
                {
                    g.FillRectangle(b, bounds);
                }
                Elegant.Ui.Common.Theme.System.Border3DPainter.Draw(control, g, bounds, Border3DStyle.Raised);
            }
        }

        #endregion
    }
}
