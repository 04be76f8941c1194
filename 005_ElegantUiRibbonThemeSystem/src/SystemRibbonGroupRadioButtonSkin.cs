/*
 * Reports the radio button glyph size for ribbon groups, measured from the system renderer and
 * corrected for display scaling.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Elegant.Ui.RibbonTheme.System
{
    [Serializable]
    public class SystemRibbonGroupRadioButtonSkin : RadioButtonSkin
    {
        #region Properties

        public override Size CheckSize
        {
            get
            {
                // The Graphics comes from Control.InvisibleDummyWindow and is disposed once the
                // size is read.
                using (Graphics g = Control.InvisibleDummyWindow.CreateGraphics())
                {
                    Size size = RadioButtonRenderer.GetGlyphSize(g, global::System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedNormal);
                    // Under scaling, the measured glyph is divided by the scale factor. For
                    // example, 16x16 at a factor of 1.25 gives 12.8, which rounds to 13x13.
                    if (Elegant.Ui.Control.ScaleFactor.Width > 1 && SystemInfo.IsWindowsXPOrHigher)
                    {
                        size.Width = (int)Math.Round(size.Width / Elegant.Ui.Control.ScaleFactor.Width);
                        size.Height = (int)Math.Round(size.Height / Elegant.Ui.Control.ScaleFactor.Height);
                    }
                    return size;
                }
            }
            // Assignments are ignored, and the getter measures the size again on every read.
            set
            {
            }
        }
        #endregion
    }
}
