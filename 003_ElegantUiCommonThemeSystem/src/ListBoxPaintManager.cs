/*
 * Gives list boxes a plain system-color scheme: a one-pixel border, a window background, and
 * highlight colors for the selected item. Hovering changes nothing, since the hovered background
 * and text equal the normal background and item text colors.
 */
namespace Elegant.Ui.Common.Theme.System {
	using global::System;
	using global::System.Drawing;

	public class ListBoxPaintManager : ListBoxPaintManagerBase {
		#region ListBoxPaintManagerBase members
		public override int BorderSize {
			get { return 1; }
		}
		
		public override Color ListBoxBackgroundColor {
			get { return SystemColors.Window; }
		}

		public override Color ItemSelectedBackgroundColor {
			get { return SystemColors.Highlight; }
		}

		public override Color ItemHoveredBackgroundColor {
			get { return SystemColors.Window; }
		}

		public override Color ItemSelectedTextColor {
			get { return SystemColors.HighlightText; }
		}

		public override Color ItemHoveredTextColor {
			get { return SystemColors.ControlText; }
		}
		#endregion

		#region IListBoxPaintManager members
		public override Color ItemNormalTextColor {
			get { return SystemColors.ControlText; }
		}
		#endregion
	}
}
