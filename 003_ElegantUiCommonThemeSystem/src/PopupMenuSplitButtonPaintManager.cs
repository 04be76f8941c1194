/*
 * Supplies colors, paddings, sizes and glyphs for a split button hosted in a popup menu, layered
 * on SplitButtonPaintManagerBase. The child button and drop-down return Glyph.Empty backgrounds,
 * so the control's look comes from one PopupMenuSplitButtonGlyph plus the selection and image-box
 * glyphs that callers request explicitly. The three glyph fields are created on first use and
 * reused by every later call on the same manager instance. Text color follows the control's
 * Enabled flag, and description text reuses that color.
 */
using System.Drawing;
using Elegant.Ui.CommonFiles;
using Elegant.Ui.Properties;

namespace Elegant.Ui.Common.Theme.System
{
    public class PopupMenuSplitButtonPaintManager : SplitButtonPaintManagerBase, IPopupMenuSplitButtonPaintManager
    {
        private Glyph _backgroundGlyph;

        private Glyph _selectionGlyph;

        private Glyph _imageBoxGlyph;

        public override Color GetTextColor(global::System.Windows.Forms.Control control)
        {
            // Disabled controls use the system gray text color, so the result tracks the user's
            // color scheme.
            return control.Enabled ? SystemColors.ControlText : SystemColors.GrayText;
        }

        public override Glyph GetBackgroundGlyph(global::System.Windows.Forms.Control control)
        {
            if (_backgroundGlyph == null) {
                _backgroundGlyph = new PopupMenuSplitButtonGlyph();
            }
            return _backgroundGlyph;
        }

        protected override Size GetDropDownArrowSize(SplitButtonChildDropDown dropDown)
        {
            // Fixed 4x7 pixels, not scaled by ContentScale, matching the popup-menu arrow bitmaps
            // returned by GetDropDownArrow.
            return new Size(4, 7);
        }

        protected override Glyph GetButtonBackgroundGlyph(SplitButtonChildButton button)
        {
            return Glyph.Empty;
        }

        protected override Glyph GetDropDownBackgroundGlyph(SplitButtonChildDropDown dropDown)
        {
            return Glyph.Empty;
        }

        protected override Image GetDropDownArrow(SplitButtonChildDropDown dropDown)
        {
            // The image is picked from the drop-down child's own Enabled flag, not from the parent
            // split button's.
            return dropDown.Enabled ? Resources.PopupMenuDropDownArrowNormal : Resources.PopupMenuDropDownArrowDisabled;
        }

        public override global::System.Windows.Forms.Padding GetButtonPadding(SplitButton splitButton)
        {
            return new global::System.Windows.Forms.Padding(2, 3, 2, 4);
        }

        public override global::System.Windows.Forms.Padding GetDropDownPadding(SplitButton splitButton)
        {
            // Drop-down padding (8, 4, 9, 5) is wider than the button's (2, 3, 2, 4), leaving room
            // around the 4x7 arrow.
            return new global::System.Windows.Forms.Padding(8, 4, 9, 5);
        }

        public int DefaultImageBoxWidth {
            get {
                return 25;
            }
        }

        public global::System.Windows.Forms.Padding ImageMargin {
            get {
                return new global::System.Windows.Forms.Padding(2, 2, 7, 1);
            }
        }

        public override global::System.Windows.Forms.Padding GetPadding(global::System.Windows.Forms.Control control)
        {
            return new global::System.Windows.Forms.Padding(0, 1, 3, 0);
        }

        public int ImageBoxRightMargin {
            get {
                return 9;
            }
        }

        /// <summary>
        /// Draws the highlight for the whole control, shifted down one pixel and made one pixel
        /// shorter so its bottom edge stays on the client bottom. For example, a client of
        /// 0,0,100x22 becomes 0,1,100x21.
        /// </summary>
        public void DrawSelection(Elegant.Ui.Control control, global::System.Windows.Forms.PaintEventArgs e)
        {
            if (_selectionGlyph == null) {
                _selectionGlyph = new PopupMenuItemSelectionGlyph();
            }
            Rectangle selectionBounds = control.ClientRectangle;
            selectionBounds.Y += 1;
            selectionBounds.Height -= 1;
            _selectionGlyph.Render(control, e.Graphics, selectionBounds);
        }

        /// <summary>
        /// Unlike DrawSelection, the bounds come from the caller and are used unchanged, so the
        /// caller decides where the image column sits.
        /// </summary>
        public void DrawImageBox(Elegant.Ui.Control control, global::System.Windows.Forms.PaintEventArgs e, Rectangle bounds)
        {
            if (_imageBoxGlyph == null) {
                _imageBoxGlyph = new PopupMenuImageBoxGlyph();
            }
            _imageBoxGlyph.Render(control, e.Graphics, bounds);
        }

        public override Color GetDescriptionTextColor(SplitButton splitButton)
        {
            return GetTextColor(splitButton);
        }
    }
}
