/*
 * Paints a split button's background through the base glyph, then draws a two-line divider between
 * the button part and the drop-down part. The divider is drawn only when visual styles are active
 * and the control is a SplitButton. It is a light line on the button's last pixel column and a
 * dark line on the drop-down's first column, which gives an etched look.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
    [Serializable]
    public class PopupMenuSplitButtonGlyph : Glyph
    {
        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
        {
            base.Render(control, g, bounds, rtlCorrection);
         
            // Without visual styles, only the base rendering happens and no divider is drawn.
            if (!UxThemeUtilities.IsThemed()) {
                return;
            }

            // Any other control type gets the base rendering only, because the divider needs the
            // Button and DropDown child bounds.
            SplitButton splitButton = control as SplitButton;
            if (splitButton == null) {
                return;
            }

            using (Pen topLightPen = new Pen(SystemColors.ControlLightLight)) {
                Rectangle buttonBounds = splitButton.Button.Bounds;
                // The line runs from 4 pixels below the client top to 5 pixels above the bottom.
                // With a 22-pixel-high client it spans y=4 to y=17, so it stops short of the
                // button frame.
                g.DrawLine(topLightPen, buttonBounds.Right - 1, splitButton.ClientRectangle.Top + 4, buttonBounds.Right - 1, splitButton.ClientRectangle.Bottom - 5);
            }

            using (Pen topDarkPen = new Pen(SystemColors.ControlDarkDark)) {
                Rectangle dropDownBounds = splitButton.DropDown.Bounds;
                g.DrawLine(topDarkPen, dropDownBounds.Left, splitButton.ClientRectangle.Top + 4, dropDownBounds.Left, splitButton.ClientRectangle.Bottom - 5);
            }
        }
    }
}
