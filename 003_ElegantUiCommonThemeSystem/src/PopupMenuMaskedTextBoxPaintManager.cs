namespace Elegant.Ui.Common.Theme.System {
	using global::System;

	/// <summary>
	/// Reuses popup menu text box painting unchanged, adding no members.
	/// </summary>
	public class PopupMenuMaskedTextBoxPaintManager : PopupMenuTextBoxPaintManager, IPopupMenuMaskedTextBoxPaintManager {
	}
}
