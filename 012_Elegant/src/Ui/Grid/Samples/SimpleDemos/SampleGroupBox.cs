using System.Windows.Forms;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
	/// <summary>
	/// The frame with a caption that groups a sample's option controls.
	/// </summary>
	public class SampleGroupBox : GroupBox
	{
	}
}
