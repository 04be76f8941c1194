/*
 * Paints the toolbar strip of the application menu. It first draws a menu popup background inset
 * by two pixels on the left, right and bottom. It then draws one dark line across the top, whose
 * ends come from the padding of the skin registered as "ApplicationMenu". Without a MENU theme
 * handle, RenderNonThemed fills the inset area instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class RibbonApplicationMenuToolbarGlyph : Glyph
    {
        #region Paint Methods

        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
        {
            Rectangle themeBounds = bounds;
            // Bounds (0,0) at 100x30 become (2,0) at 96x28. The top row is left uncovered for the
            // line drawn below.
            themeBounds.X += 2;
            themeBounds.Width -= 4;
            themeBounds.Height -= 2;
            IntPtr menuThemeHandle = UxThemeHandleCache.GetThemeHandle(control, "MENU");
            if (menuThemeHandle != IntPtr.Zero)
            {
                UxThemeUtilities.DrawThemeBackground(
                    menuThemeHandle,
                    g,
                    Convert.ToInt32(UxThemePart.PopupBackground),
                    0,
                    Control.RectangleToWindowfulParent(control, themeBounds));
            }
            else
            {
                RenderNonThemed(control, g, themeBounds);
            }

            ControlSkin skin = SkinManager.GetSkin("ApplicationMenu");
            using (Pen p = new Pen(SystemColors.ControlDark))
            {
                // The line uses the original, uninset bounds. With padding 10 on each side and
                // bounds spanning x 0 to 100, it runs from x 9 to x 90 along the top row, one
                // pixel into the left padding like the inner border of the menu glyph.
                g.DrawLine(
                    p, 
                    bounds.Left + skin.Padding.Left - 1, 
                    bounds.Top, 
                    bounds.Right - skin.Padding.Right, 
                    bounds.Top);
            }
        }

        /// <summary>
        /// Fills only, with no border: window colour when visual styles are on, control colour when
        /// they are off.
        /// </summary>
        protected virtual void RenderNonThemed(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds)
        {
            if (UxThemeUtilities.IsThemed())
            {
                g.FillRectangle(SystemBrushes.Window, bounds);
            }
            else
            {
                using (Brush b = new SolidBrush(SystemColors.Control))
                {
                    g.FillRectangle(b, bounds);
                }
            }
        }

        #endregion
    }
}
