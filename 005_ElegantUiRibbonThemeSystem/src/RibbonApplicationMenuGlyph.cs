/*
 * Paints the application menu popup frame. With a MENU visual-style handle it draws the theme's
 * popup background and then its popup border; without one it falls back to RenderNonThemed. In
 * both cases it then draws a one-pixel inner border inside the control's client rectangle, inset
 * by the skin's padding. The control passed in must carry an ApplicationMenuSkin, because Render
 * casts its skin to that type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class RibbonApplicationMenuGlyph : Glyph
    {
        #region Paint Methods

        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
        {
            IntPtr menuThemeHandle = UxThemeHandleCache.GetThemeHandle(control, "MENU");
            if (menuThemeHandle != IntPtr.Zero)
            {
                // The background goes first so that the border part drawn next sits on top of it.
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
            // The cast throws InvalidCastException if the control's skin is of another type.
            ApplicationMenuSkin skin = (ApplicationMenuSkin)((Control)control).Skin;
            Rectangle clientRectagle = control.ClientRectangle;
            clientRectagle.X += skin.Padding.Left - 1;
            // The inner border grows one pixel into the padding on each side. With padding
            // 10/10/10/10 and a client area of 200x300, the rectangle is (9,9) at 182x282.
            clientRectagle.Width -= skin.Padding.Horizontal - 2;
            clientRectagle.Y += skin.Padding.Top - 1;
            clientRectagle.Height -= skin.Padding.Vertical - 2;
            ControlPaint.DrawBorder(g, clientRectagle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Runs when no MENU theme handle is available. If visual styles are still reported on, it
        /// paints a flat window-coloured box with a dark outline. Otherwise it paints a classic
        /// control-coloured box with a raised 3D border.
        /// </summary>
        protected virtual void RenderNonThemed(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds)
        {
            if (UxThemeUtilities.IsThemed())
            {
                g.FillRectangle(SystemBrushes.Window, bounds);
                Rectangle borderBounds = bounds;
                // DrawRectangle covers one pixel past Width and Height, so shrinking both by one
                // keeps the right and bottom edges inside bounds.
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
