/*
 * Paints numeric up-down controls shown in popup menus. It chooses editor and text colors from the
 * control's state, returns fixed paddings and image box measures, and supplies glyphs for the
 * border, spin buttons, selection and image box. Each glyph is built on first request and kept in
 * a field, so later paints reuse one instance per role.
 */
namespace Elegant.Ui.Common.Theme.System {
	using global::System;
	using global::System.Drawing;
	using global::System.Drawing.Text;
	using global::System.Text;
	using global::System.Windows.Forms;
	using Elegant.Ui.CommonFiles;
	using RibbonThemeSystem = Elegant.Ui.RibbonTheme.System;

	public class PopupMenuNumericUpDownPaintManager : NumericUpDownPaintManagerBase, IPopupMenuNumericUpDownPaintManager {
		#region NumericUpDownPaintManagerBase members
		public override Color GetEditorAreaBackColor(InputControlWithLabel control) {
			// Only Disabled changes the editor background, to the control color; every other state
			// gets the window color.
			NumericUpDownState state = (NumericUpDownState)control.State;

			if (state == NumericUpDownState.Disabled) {
				return SystemColors.Control;
			}

			return SystemColors.Window;
		}

		public override Color GetTextColor(Control control) {
			// The control is cast to the library's Control to read State, so a plain Windows Forms
			// control here throws InvalidCastException.
			NumericUpDownState state = (NumericUpDownState)((Elegant.Ui.Control)control).State;

			if (state == NumericUpDownState.Disabled) {
				return Color.FromArgb(141, 141, 141);
			}

			return SystemColors.ControlText;
		}

		public override Glyph GetBorderGlyph(InputControlWithLabel control) {
			if (_borderGlyph == null) {
				_borderGlyph = new TextBoxBorderGlyph();
			}
			return _borderGlyph;
		}

		private Glyph _borderGlyph;

		/// <summary>
		/// Up and down buttons get separate cached glyphs, told apart by UpButton, which is set
		/// once when each glyph is built.
		/// </summary>
		protected override Glyph GetUpDownButtonGlyph(NumericUpDownButton button) {
			if (button.IsUpButton) {
				if (_upButtonGlyph == null) {
					_upButtonGlyph = new RibbonThemeSystem.NumericUpDownButtonGlyph();
					_upButtonGlyph.UpButton = true;
				}
				return _upButtonGlyph;
			}
			if (_downButtonGlyph == null) {
				_downButtonGlyph = new RibbonThemeSystem.NumericUpDownButtonGlyph();
				_downButtonGlyph.UpButton = false;
			}
			return _downButtonGlyph;
		}

		RibbonThemeSystem.NumericUpDownButtonGlyph _upButtonGlyph;
		RibbonThemeSystem.NumericUpDownButtonGlyph _downButtonGlyph;

		/// <summary>
		/// No separate arrow image is supplied for either button.
		/// </summary>
		protected override Image GetUpDownButtonArrow(NumericUpDownButton button) {
			return null;
		}

		public override Padding GetEditorAreaSpace(InputControlWithLabel control) {
			return new Padding(1, 2, 1, 2);
		}
		#endregion

		#region INumericUpDownPaintManager members
		public int DefaultImageBoxWidth {
			get { return 25; }
		}

		public Padding ImageMargin {
			get { return new Padding(2, 2, 7, 1); }
		}
		#endregion

		#region IControlWithLabelPaintManager members
		public override Padding GetPadding(global::System.Windows.Forms.Control control) {
			return new Padding(9, 1, 3, 0);
		}
		#endregion

		#region IPopupMenuNumericUpDownPaintManager members
		public int ImageBoxRightMargin {
			get { return 9; }
		}

		Glyph _selectionGlyph;
		public void DrawSelection(Elegant.Ui.Control control, PaintEventArgs e) {
			if (_selectionGlyph == null) {
				_selectionGlyph = new PopupMenuItemSelectionGlyph();
			}
			// A 20-pixel-high control gets a selection covering rows 1 through 19, leaving the top
			// row unpainted.
			Rectangle bounds = control.ClientRectangle;
			bounds.Y += 1;
			bounds.Height -= 1;
			_selectionGlyph.Render(control, e.Graphics, bounds);
		}

		Glyph _imageBoxGlyph;
		public void DrawImageBox(Elegant.Ui.Control control, PaintEventArgs e, Rectangle bounds) {
			if (_imageBoxGlyph == null) {
				_imageBoxGlyph = new PopupMenuImageBoxGlyph();
			}
			_imageBoxGlyph.Render(control, e.Graphics, bounds);
		}
		#endregion
	}
}
