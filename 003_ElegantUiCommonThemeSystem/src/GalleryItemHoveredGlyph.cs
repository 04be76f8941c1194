/*
 * Paints a hovered gallery item as a toolbar button, themed in the hot state when a toolbar theme
 * handle exists, else as a normal raised classic button.
 */
namespace Elegant.Ui.Common.Theme.System {
	using global::System;
	using global::System.Drawing;
	using global::System.Windows.Forms;

	[Serializable]
	public class GalleryItemHoveredGlyph : Glyph {
		#region Glyph members
		public override void Render(Control control, Graphics g, Rectangle bounds, bool rtlCorrection) {
			// The themed path returns early and uses bounds mapped to the windowed parent, so it
			// never gets the right-to-left shift.
			IntPtr toolbarThemeHandle = UxThemeHandleCache.GetThemeHandle(control, "TOOLBAR");
			if (toolbarThemeHandle != IntPtr.Zero) {
				UxThemeUtilities.DrawThemeBackground(toolbarThemeHandle, g, (int)UxThemePart.Button, (int)UxThemeState.Hot, Elegant.Ui.Control.RectangleToWindowfulParent(control, bounds));
				return;
			}

			// For right-to-left controls the transform moves by the correction offset and moves
			// back afterwards, leaving the caller's Graphics unchanged.
			if (control.RightToLeft == RightToLeft.Yes) {
				g.TranslateTransform(Elegant.Ui.Control.RtlCorrectionOffset, 0);
			}

			RenderNonThemed(g, bounds);

			if (control.RightToLeft == RightToLeft.Yes) {
				g.TranslateTransform(-Elegant.Ui.Control.RtlCorrectionOffset, 0);
			}
		}

		protected void RenderNonThemed(Graphics g, Rectangle bounds) {
			ControlPaint.DrawButton(g, bounds, ButtonState.Normal);
		}
		#endregion
	}
}
