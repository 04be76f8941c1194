/*
 * Provides colors, spacing and glyph drawing for a text box hosted in a popup menu. Colors depend
 * on the control's TextBoxState, and the three glyphs are created on first use and then reused by
 * later calls.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Elegant.Ui.Common.Theme.System
{
	public class PopupMenuTextBoxPaintManager :
		Elegant.Ui.CommonFiles.TextBoxPaintManagerBase,
		IPopupMenuTextBoxPaintManager
	{
		/// <summary>
		/// The glyph fields start null and are each filled on first request.
		/// </summary>
		private Glyph _borderGlyph;
		private Glyph _selectionGlyph;
		private Glyph _imageBoxGlyph;

		public override Color GetEditorAreaBackColor(InputControlWithLabel control)
		{
			// State is read through the library's Control type and cast to TextBoxState.
			var state = (TextBoxState) ((Control)control).State;

			switch (state)
			{
				case TextBoxState.NormalReadOnly:
				case TextBoxState.HoveredReadOnly:
				case TextBoxState.PressedReadOnly:
					// All three read-only states share the Control color, and every other state
					// uses Window.
					return SystemColors.Control;
			}

			return SystemColors.Window;
		}

		public override Color GetTextColor(global::System.Windows.Forms.Control control)
		{
			var state = (TextBoxState)((Control)control).State;

			switch (state)
			{
				case TextBoxState.NormalReadOnly:
				case TextBoxState.HoveredReadOnly:
				case TextBoxState.PressedReadOnly:
					// Read-only text is drawn in a fixed gray, not a system color.
					return Color.FromArgb(141, 141, 141);
			}

			return SystemColors.ControlText;
		}

		public override Glyph GetBorderGlyph(InputControlWithLabel control)
		{
			if (_borderGlyph == null)
			{
				_borderGlyph = new TextBoxBorderGlyph();
			}
			return _borderGlyph;
		}

		public override Padding GetEditorAreaSpace(InputControlWithLabel control)
		{
			return new Padding(1, 2, 1, 2);
		}

		public int DefaultImageBoxWidth
		{
			get
			{
				return 25;
			}
		}

		public Padding ImageMargin
		{
			get
			{
				return new Padding(2, 2, 7, 1);
			}
		}

		public int ImageBoxRightMargin
		{
			get
			{
				return 9;
			}
		}

		public override Padding GetPadding(global::System.Windows.Forms.Control control)
		{
			return new Padding(9, 1, 3, 0);
		}

		public void DrawSelection(Control control, PaintEventArgs e)
		{
			if (_selectionGlyph == null)
			{
				_selectionGlyph = new PopupMenuItemSelectionGlyph();
			}

			// The selection starts one pixel lower and is one pixel shorter, so its bottom edge
			// stays where the client area ends.
			var bounds = ((global::System.Windows.Forms.Control)control).ClientRectangle;
			bounds.Y += 1;
			bounds.Height -= 1;

			_selectionGlyph.Render((global::System.Windows.Forms.Control)control, e.Graphics, bounds);
		}

		public void DrawImageBox(Control control, PaintEventArgs e, Rectangle bounds)
		{
			// DrawImageBox draws into the bounds it is given, without the one-pixel adjustment
			// DrawSelection applies.
			if (_imageBoxGlyph == null)
			{
				_imageBoxGlyph = new PopupMenuImageBoxGlyph();
			}

			_imageBoxGlyph.Render((global::System.Windows.Forms.Control)control, e.Graphics, bounds);
		}
	}
}
