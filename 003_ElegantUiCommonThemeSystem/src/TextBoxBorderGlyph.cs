/*
 * Paints a text box border with the COMBOBOX theme's text box part. The part's state follows the
 * control, and without a theme a sunken 3D border is drawn.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
	[global::System.Serializable]
	public class TextBoxBorderGlyph : Glyph
	{
		public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
		{
			var handle = UxThemeHandleCache.GetThemeHandle(control, "COMBOBOX");

			if (handle != global::System.IntPtr.Zero)
			{
				// ComboBoxDropDownArrow state values are used as the states for the
				// ComboboxTextBox part.
				UxThemeState state = UxThemeState.ComboBoxDropDownArrowNormal;
				var c = (Control)control;
				// The checks run in order: disabled wins over focused, focused wins over hovered,
				// and anything else stays normal.
				if (! ((global::System.Windows.Forms.Control)c).Enabled)
				{
					state = UxThemeState.ComboBoxDropDownArrowDisabled;
				}
				else if(((global::System.Windows.Forms.Control)c).Focused)
				{
					state = UxThemeState.ComboBoxDropDownArrowPressed;
				}
				else if(c.Hovered)
				{
					state = UxThemeState.ComboBoxDropDownArrowHovered;
				}
				UxThemeUtilities.DrawThemeBackground(
					handle,
					g,
					global::System.Convert.ToInt32(UxThemePart.ComboboxTextBox),
					global::System.Convert.ToInt32(state),
					Control.RectangleToWindowfulParent(control, bounds));
			}
			else
			{
				// The fallback border does not depend on the control's state.
				Border3DPainter.Draw(control, g, bounds, Border3DStyle.Sunken);
			}
		}
	}
}
