// Stand-in for the control library's ribbon assembly (Elegant.Ui): the ribbon parts and types that the ribbon's
// "System" theme (005) paints or names. See stubs/Elegant.Ui/README.md.
namespace Elegant.Ui
{
    /// <summary>The state of the ribbon's buttons (the MDI buttons).</summary>
    public enum ButtonState { Normal, Hot, Pressed, Disabled }
}

namespace Elegant.Ui
{
    /// <summary>The ribbon's own title bar, the caption of its form's frame.</summary>
    public class RibbonCustomTitleBar : FormFrameCaption
    {
    }

    /// <summary>The left corner of the ribbon's title bar (where the application button sits).</summary>
    public class RibbonTitleBarLeftCorner : Control
    {
        public RibbonCustomTitleBar RibbonCustomTitleBar { get; set; }
    }
}
