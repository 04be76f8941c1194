/*
 * Supplies the checkbox part of checked list box painting on top of the plain list box colors. It
 * picks a named glyph from the skin manager by check state and hover, and reads the check size
 * from the small-image checkbox skin.
 */
namespace Elegant.Ui.Common.Theme.System {
	using global::System;
	using global::System.Drawing;

	public class CheckedListBoxPaintManager : ListBoxPaintManager, ICheckedListBoxPaintManager {
		#region CheckedListBoxPaintManager members
		public void PaintItemCheckBox(CheckedListBox listBox, CheckedListBoxItemControl itemControl, object item,
			int itemIndex, bool isSelected, bool isHovered, global::System.Windows.Forms.CheckState checkState,
			Graphics g, Rectangle rect) {
			string glyphId;

			// Checked and indeterminate each have their own hovered variant. Any other state,
			// Unchecked included, falls to the normal pair, so only hover changes the look of an
			// empty box.
			if (checkState == global::System.Windows.Forms.CheckState.Checked) {
				glyphId = isHovered ? "CheckBox.SmallImage.CheckedHovered.Check" : "CheckBox.SmallImage.Checked.Check";
			} else if (checkState == global::System.Windows.Forms.CheckState.Indeterminate) {
				glyphId = isHovered ? "CheckBox.SmallImage.IndeterminatedHovered.Check" : "CheckBox.SmallImage.Indeterminated.Check";
			} else {
				glyphId = isHovered ? "CheckBox.SmallImage.Hovered.Check" : "CheckBox.SmallImage.Normal.Check";
			}

			SkinManager.GetGlyph(glyphId).Render(itemControl, g, rect);
		}

		public Size GetItemCheckBoxSize(CheckedListBox listBox) {
			return ((CheckBoxSkin)SkinManager.GetSkin("CheckBox.SmallImage")).CheckSize;
		}

		public int DistanceBetweenCheckBoxAndText {
			get { return 2; }
		}
		#endregion
	}
}
