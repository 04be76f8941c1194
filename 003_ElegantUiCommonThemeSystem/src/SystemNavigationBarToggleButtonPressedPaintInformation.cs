/*
 * Reads give MenuText when a menu theme handle exists and HighlightText otherwise, whatever value
 * was stored. Writes still reach the base property but never change what is read here.
 */
namespace Elegant.Ui.Common.Theme.System {
	using global::System;
	using global::System.Drawing;
	using Elegant.Ui;

	[Serializable]
	public class SystemNavigationBarToggleButtonPressedPaintInformation : ToggleButtonPaintInformation {
		#region ToggleButtonPaintInformation members
		[global::System.Xml.Serialization.XmlIgnore]
		public override Color ForegroundColor {
			get { return UxThemeHandleCache.GetThemeHandle(Control.InvisibleDummyWindow, "MENU") != IntPtr.Zero ? SystemColors.MenuText : SystemColors.HighlightText; }
			set { base.ForegroundColor = value; }
		}
		#endregion
	}
}
