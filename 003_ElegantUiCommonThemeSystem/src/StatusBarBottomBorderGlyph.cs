/*
 * Uses FormFrameBottomBorderGlyph's drawing unchanged for the status bar bottom border.
 */
namespace Elegant.Ui.Common.Theme.System
{
	[global::System.Serializable]
	public class StatusBarBottomBorderGlyph : FormFrameBottomBorderGlyph
	{
	}
}
