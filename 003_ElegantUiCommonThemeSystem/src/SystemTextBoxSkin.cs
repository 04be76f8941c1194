/*
 * Text box skin whose border thickness follows the system 3D border size and whose editor area
 * space is derived from EditorToTextBoxBoundsArea.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.Common.Theme.System
{
	[global::System.Serializable]
	public class SystemTextBoxSkin : TextBoxSkin
	{
		private Padding _EditorToTextBoxBoundsArea;

		public Padding EditorToTextBoxBoundsArea
		{
			get
			{
				return _EditorToTextBoxBoundsArea;
			}
			set
			{
				_EditorToTextBoxBoundsArea = value;
			}
		}

		public override Padding BorderThickness
		{
			get
			{
				// The getter returns the system 3D border size, not the value stored through the
				// setter.
				Size border3DSize = SystemInformation.Border3DSize;
				return new Padding(border3DSize.Width, border3DSize.Height, border3DSize.Width, border3DSize.Height);
			}
			set
			{
				base.BorderThickness = value;
			}
		}

		public override Padding EditorAreaSpace
		{
			get
			{
				// Each side is subtracted; for example, an area of 3 on every side with a 2x2
				// Border3DSize gives 1 on every side.
				return Padding.Subtract(EditorToTextBoxBoundsArea, BorderThickness);
			}
			set
			{
				base.EditorAreaSpace = value;
			}
		}
	}
}
