			
/*
 * Colour choices for contextual tabs; None means no colour overlay is drawn.
 */
namespace Elegant.Ui.RibbonTheme.System
{
	public enum RibbonContextualTabType
	{
		None,
		Blue,
		Cyan,
		Green,
		Orange,
		Red,
		Violet,
		Yellow
	}
}
