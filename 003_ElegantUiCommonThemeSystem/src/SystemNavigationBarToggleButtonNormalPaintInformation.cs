/*
 * The text color follows the base value while a menu theme handle exists, probed through an
 * invisible dummy window, and is MenuText otherwise. Set values go to the base property, which is
 * kept out of XML serialization.
 */
namespace Elegant.Ui.Common.Theme.System {
	using global::System;
	using global::System.Drawing;
	using Elegant.Ui;

	[Serializable]
	public class SystemNavigationBarToggleButtonNormalPaintInformation : ToggleButtonPaintInformation {
		#region ToggleButtonPaintInformation members
		[global::System.Xml.Serialization.XmlIgnore]
		public override Color ForegroundColor {
			get { return UxThemeHandleCache.GetThemeHandle(Control.InvisibleDummyWindow, "MENU") != IntPtr.Zero ? base.ForegroundColor : SystemColors.MenuText; }
			set { base.ForegroundColor = value; }
		}
		#endregion
	}
}
