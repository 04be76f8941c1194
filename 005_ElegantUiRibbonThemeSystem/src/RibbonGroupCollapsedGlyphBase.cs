/*
 * Base class for the button drawn for a collapsed ribbon group. Render paints a push button,
 * through the BUTTON visual style when a theme handle exists or with ControlPaint otherwise, and
 * then always overlays a contextual colour tint. Subclasses supply the pressed, hot or normal look
 * as a pair of states, one for each path, and ContextualTabType chooses the tint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System
{
    using ButtonState = global::System.Windows.Forms.ButtonState;
    [Serializable]
    public abstract class RibbonGroupCollapsedGlyphBase : Glyph
    {
        #region Paint Methods

        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
        {
            IntPtr buttonThemeHandle = UxThemeHandleCache.GetThemeHandle(control, "BUTTON");
            if (buttonThemeHandle != IntPtr.Zero)
            {
                UxThemeUtilities.DrawThemeBackground(
                    buttonThemeHandle,
                    g,
                    Convert.ToInt32(UxThemePart.PushButton),
                    Convert.ToInt32(ThemeState),
                    Control.RectangleToWindowfulParent(control, bounds));
            }
            else
            {
                // The classic path uses the Windows Forms ButtonState from State, because
                // ThemeState only feeds the theme call above.
                ControlPaint.DrawButton(g, bounds, State);
            }
            // Called after either path so the tint lies over the button face.
            PaintContextualColor(g, bounds);
        } 
        #endregion
        #region Properties

        protected abstract UxThemeState ThemeState { get; }
        protected abstract ButtonState State { get; }

        #endregion

        #region Fields

        private RibbonContextualTabType _ContextualTabType;

        #endregion

        #region Properties
        public RibbonContextualTabType ContextualTabType { get { return _ContextualTabType; } set { _ContextualTabType = value; } }

        #endregion

        #region Paint Methods

        /// <summary>
        /// Stretches the tint bitmap for one of seven colours over the whole bounds. Any other
        /// ContextualTabType value returns before drawing and leaves the plain button.
        /// </summary>
        protected void PaintContextualColor(Graphics g, Rectangle bounds)
        {
            Image image;
            switch (ContextualTabType)
            {
                case RibbonContextualTabType.Blue: image = Elegant.Ui.Properties.Resources.RibbonTabPageBlue; break;
                case RibbonContextualTabType.Cyan: image = Elegant.Ui.Properties.Resources.RibbonTabPageCyan; break;
                case RibbonContextualTabType.Green: image = Elegant.Ui.Properties.Resources.RibbonTabPageGreen; break;
                case RibbonContextualTabType.Orange: image = Elegant.Ui.Properties.Resources.RibbonTabPageOrange; break;
                case RibbonContextualTabType.Violet: image = Elegant.Ui.Properties.Resources.RibbonTabPageViolet; break;
                case RibbonContextualTabType.Yellow: image = Elegant.Ui.Properties.Resources.RibbonTabPageYellow; break;
                case RibbonContextualTabType.Red: image = Elegant.Ui.Properties.Resources.RibbonTabPageRed; break;
                default: return;
            }
            g.DrawImage(image, bounds);
        }

        #endregion
    }
}
