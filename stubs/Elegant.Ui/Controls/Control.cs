// Stand-in for the control library's controls' base (Elegant.Ui.Control), in the controls' assembly; the grid, an
// Elegant.Ui control, derives from it. See stubs/Elegant.Ui/README.md.
using System;
using System.Drawing;

namespace Elegant.Ui
{
    /// <summary>The base of the library's controls: a WinForms control.</summary>
    public abstract class Control : System.Windows.Forms.Control
    {
        private static System.Windows.Forms.Control _invisibleDummyWindow;

        /// <summary>A window that is never shown, for theme handles and measuring graphics.</summary>
        public static System.Windows.Forms.Control InvisibleDummyWindow
        {
            get { return _invisibleDummyWindow ?? (_invisibleDummyWindow = new System.Windows.Forms.Control()); }
        }

        /// <summary>How far right-to-left painting is shifted; none here.</summary>
        public static int RtlCorrectionOffset
        {
            get { return 0; }
        }

        /// <summary>The screen's DPI against 96.</summary>
        public static SizeF ScaleFactor
        {
            get
            {
                using (Graphics graphics = Graphics.FromHwnd(System.IntPtr.Zero))
                    return new SizeF(graphics.DpiX / 96f, graphics.DpiY / 96f);
            }
        }

        public static bool IsInDesignMode { get; set; }

        /// <summary>The rectangle of the control moved into the first parent that has a window of its own.</summary>
        public static Rectangle RectangleToWindowfulParent(System.Windows.Forms.Control control, Rectangle rectangle)
        {
            return rectangle;
        }

        public static Rectangle RectangleToScreen(System.Windows.Forms.Control control, Rectangle rectangle)
        {
            return control.RectangleToScreen(rectangle);
        }

        /// <summary>The control's state (a TextBoxState, NumericUpDownState... per control).</summary>
        public object State { get; set; }

        public bool Hovered { get; set; }

        /// <summary>The skin the control paints with.</summary>
        public object Skin { get; set; }
    }

    public static class ContentScale
    {
        /// <summary>Scales a size by the screen's DPI against 96.</summary>
        public static Size ScaleSize(Size size)
        {
            SizeF factor = Control.ScaleFactor;
            return new Size((int)Math.Round(size.Width * factor.Width), (int)Math.Round(size.Height * factor.Height));
        }
    }
}
