/*
 * Shared drawing for the ribbon's MDI window buttons; each subclass supplies only a WINDOW theme
 * part and a classic caption-button kind. Render reads the host control's button state and maps it
 * two ways: to a theme state when a WINDOW theme handle exists, or to a WinForms ButtonState for
 * ControlPaint.DrawCaptionButton otherwise. The close, minimize and restore subclasses may shift
 * the bounds before calling Render here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui.RibbonTheme.System {
    /// <summary>
    /// Base class for window buttons
    /// </summary>
    [Serializable]
    public abstract class RibbonMdiButtonGlyphBase : Glyph {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        protected RibbonMdiButtonGlyphBase() {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Subclasses choose which window button is drawn.
        /// </summary>
        protected abstract CaptionButton CaptionButtonType {
            // Used only on the unthemed path, through ControlPaint.DrawCaptionButton.
            get;
        }

        /// <summary>
        /// The WINDOW theme part drawn on the themed path; subclasses pick the close, minimize or
        /// restore part.
        /// </summary>
        protected abstract UxThemePart ThemePart {
            get;
        }
        #endregion

        #region Methods
        /// <summary>
        /// The WINDOW theme's button in the host's state, or the classic caption button without theme data.
        /// </summary>
        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, Boolean rtlCorrection) {
            // The host must be the Control type that has a State property; any other host makes
            // this cast throw InvalidCastException before anything is drawn.
            global::Elegant.Ui.ButtonState state = (global::Elegant.Ui.ButtonState)((Control)control).State;
            // A zero handle from the cache means no WINDOW theme, which selects the classic
            // drawing below.
            IntPtr themeHandle = UxThemeHandleCache.GetThemeHandle(control, "WINDOW");
            if(themeHandle != IntPtr.Zero) {
                // The theme part is drawn in the state from GetThemeState, into bounds mapped by
                // Control.RectangleToWindowfulParent.
                UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(ThemePart), Convert.ToInt32(GetThemeState(state)), Control.RectangleToWindowfulParent(control, bounds));
            }
            else {
                // The classic caption button is drawn at the raw bounds, in the state from
                // GetButtonState.
                ControlPaint.DrawCaptionButton(g, bounds, CaptionButtonType, GetButtonState(state));
            }
        }

        /// <summary>
        /// Converts the host's state for classic drawing.
        /// </summary>
        private static global::System.Windows.Forms.ButtonState GetButtonState(global::Elegant.Ui.ButtonState state) {
            switch(state) {
                case global::Elegant.Ui.ButtonState.Normal: return global::System.Windows.Forms.ButtonState.Normal;
                // WinForms ButtonState has no hover value, so Hot looks the same as Normal here.
                case global::Elegant.Ui.ButtonState.Hot: return global::System.Windows.Forms.ButtonState.Normal;
                case global::Elegant.Ui.ButtonState.Pressed: return global::System.Windows.Forms.ButtonState.Pushed;
                // Every other state, including disabled, draws as Inactive.
                default: return global::System.Windows.Forms.ButtonState.Inactive;
            }
        }
        /// <summary>
        /// Converts the host's state for themed drawing; Normal, Hot and Pressed map one to one.
        /// </summary>
        private static UxThemeState GetThemeState(global::Elegant.Ui.ButtonState state) {
            switch(state) {
                case global::Elegant.Ui.ButtonState.Normal: return UxThemeState.NormalState;
                case global::Elegant.Ui.ButtonState.Hot: return UxThemeState.Hot;
                case global::Elegant.Ui.ButtonState.Pressed: return UxThemeState.Pressed;
                // Any state other than those three is drawn as Disabled.
                default: return UxThemeState.Disabled;
            }
        }
        #endregion
    }
}
