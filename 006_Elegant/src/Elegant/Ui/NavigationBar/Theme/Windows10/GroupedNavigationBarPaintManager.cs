namespace Elegant.Ui.NavigationBar.Theme.Windows10 {
    using Properties;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Theme resources holder.
    /// </summary>
    public class GroupedNavigationBarPaintManager : GroupedNavigationBarPaintManagerOffice2007ThemeBase {
        #region Generated Resources

        /// <summary>
        /// All four group header background glyphs share this padding: normal, hovered, pressed and
        /// pressed-hovered. Editing it changes every state at once, and the top edge stays zero in
        /// all of them.
        /// </summary>
        private readonly Padding GroupHeaderBackgroundNormalGlyphPadding = new Padding(2, 0, 2, 2);

        /// <summary>
        /// Only the normal and hovered Outlook header glyphs use this field. Pressed and
        /// pressed-hovered build their own Padding(1, 0, 1, 1), so a change here does not reach
        /// them.
        /// </summary>
        private readonly Padding OutlookGroupHeaderBackgroundNormalGlyphPadding = new Padding(1, 0, 1, 1);

        /// <summary>
        /// Each glyph field stays null until its property is first read. After that it holds the
        /// same instance for the life of this paint manager.
        /// </summary>
        private Glyph _OutlookIconBarBackgroundGlyph;
        private Glyph _GroupHeaderBackgroundNormalGlyph;
        private Glyph _GroupHeaderBackgroundHoveredGlyph;
        private Glyph _GroupHeaderBackgroundPressedGlyph;
        private Glyph _GroupHeaderBackgroundPressedHoveredGlyph;
        private Glyph _OutlookGroupHeaderBackgroundNormalGlyph;
        private Glyph _OutlookGroupHeaderBackgroundHoveredGlyph;
        private Glyph _OutlookGroupHeaderBackgroundPressedGlyph;
        private Glyph _OutlookGroupHeaderBackgroundPressedHoveredGlyph;
        private Glyph _GroupHeaderExpandButtonCollapsedGlyph;
        private Glyph _GroupHeaderExpandButtonExpandedGlyph;
        private Glyph _OutlookHeadersSplitterBackgroundGlyph;
        private Glyph _CaptionBackgroundGlyph;
        private Glyph _OutlookIconBarHeaderButtonBackgroundNormalGlyph;
        private Glyph _OutlookIconBarHeaderButtonBackgroundHoveredGlyph;
        private Glyph _OutlookIconBarHeaderButtonBackgroundPressedGlyph;
        private Glyph _OutlookIconBarHeaderButtonBackgroundPressedHoveredGlyph;
        private Glyph _NavigationBarBackgroundGlyph;
        private Glyph _OutlookIconBarDropDownBackgroundNormalGlyph;
        private Glyph _OutlookIconBarDropDownBackgroundHoveredGlyph;
        private Glyph _OutlookIconBarDropDownBackgroundPressedGlyph;
        private Glyph _NavigationBarOutlookIconBarDropDownForegroundGlyph;
        private Glyph _MinimizeButtonBackgroundNormalGlyph;
        private Glyph _MinimizeButtonBackgroundHoveredGlyph;
        private Glyph _CloseButtonBackgroundNormalGlyph;
        private Glyph _CloseButtonBackgroundHoveredGlyph;
        private Glyph _MinimizedContentDropDownBackgroundNormalGlyph;
        private Glyph _MinimizedContentDropDownBackgroundHoveredGlyph;
        private Glyph _MinimizedContentDropDownBackgroundPressedGlyph;
        private Glyph _MinimizedContentPopupChildControlBackgroundGlyph;
        private Glyph _MinimizedContentPopupHResizerBackgroundGlyph;
        private Glyph _GroupHeaderUpperBorderLineGlyph;

        #endregion

        #region Handled Resources

        /// <summary>
        /// Gets the minimize button left image.
        /// </summary>
        protected override Image MinimizeButtonLeftImage {
            // The image is read through Resources on every access. Unlike the glyphs, it is not
            // cached in a field.
            get { return Resources.NavBarMinimizeButtonLeft; }
        }

        /// <summary>
        /// Gets the minimize button right image.
        /// </summary>
        protected override Image MinimizeButtonRightImage {
            // This is read on every access, like the left image.
            get { return Resources.NavBarMinimizeButtonRight; }
        }

        /// <summary>
        /// Gets the minimize button padding.
        /// </summary>
        protected override Padding MinimizeButtonPadding {
            // Padding(4) means 4 pixels on every side, the same as CloseButtonPadding. Keep the
            // two equal if both caption buttons should match.
            get { return new Padding(4); }
        }

        /// <summary>
        /// Gets the close button image.
        /// </summary>
        protected override Image CloseButtonImage {
            // This is read on every access and is not cached.
            get { return Resources.NavBarCloseButton; }
        }

        /// <summary>
        /// Gets the close button padding.
        /// </summary>
        protected override Padding CloseButtonPadding {
            // This matches MinimizeButtonPadding at 4 pixels on every side.
            get { return new Padding(4); }
        }

        #endregion

        #region Glyphs

        /// <summary>
        /// Gets the outlook icon bar background glyph.
        /// </summary>
        protected override Glyph OutlookIconBarBackgroundGlyph {
            get {
                // The glyph is created on first read. Padding.Empty passes no padding with the
                // texture.
                if (_OutlookIconBarBackgroundGlyph == null) {
                    _OutlookIconBarBackgroundGlyph = new TextureGlyph(Resources.NavigationBarOutlookIconBarBackground, Padding.Empty);
                }

                return _OutlookIconBarBackgroundGlyph;
            }
        }

        /// <summary>
        /// Gets the group header background normal glyph.
        /// </summary>
        protected override Glyph GroupHeaderBackgroundNormalGlyph {
            get {
                if (_GroupHeaderBackgroundNormalGlyph == null) {
                    _GroupHeaderBackgroundNormalGlyph = new TextureGlyph(Resources.NavigationBarGroupHeaderBackgroundNormal, GroupHeaderBackgroundNormalGlyphPadding);
                }

                return _GroupHeaderBackgroundNormalGlyph;
            }
        }

        /// <summary>
        /// Gets the group header background hovered glyph.
        /// </summary>
        protected override Glyph GroupHeaderBackgroundHoveredGlyph {
            get {
                if (_GroupHeaderBackgroundHoveredGlyph == null) {
                    _GroupHeaderBackgroundHoveredGlyph = new TextureGlyph(Resources.NavigationBarGroupHeaderBackgroundHovered, GroupHeaderBackgroundNormalGlyphPadding);
                }

                return _GroupHeaderBackgroundHoveredGlyph;
            }
        }

        /// <summary>
        /// Gets the group header background pressed glyph.
        /// </summary>
        protected override Glyph GroupHeaderBackgroundPressedGlyph {
            get {
                if (_GroupHeaderBackgroundPressedGlyph == null) {
                    // There is no separate pressed image. The pressed glyph reuses the hovered
                    // bitmap and padding, so a pressed header looks the same as a hovered one,
                    // though the glyph is its own instance.
                    _GroupHeaderBackgroundPressedGlyph = new TextureGlyph(Resources.NavigationBarGroupHeaderBackgroundHovered, GroupHeaderBackgroundNormalGlyphPadding);
                }

                return _GroupHeaderBackgroundPressedGlyph;
            }
        }

        /// <summary>
        /// Gets the group header background pressed hovered glyph.
        /// </summary>
        protected override Glyph GroupHeaderBackgroundPressedHoveredGlyph {
            get {
                if (_GroupHeaderBackgroundPressedHoveredGlyph == null) {
                    // Pressed-hovered also reuses the hovered bitmap and shared padding, so
                    // hovered, pressed and pressed-hovered group headers all draw the same way.
                    _GroupHeaderBackgroundPressedHoveredGlyph = new TextureGlyph(Resources.NavigationBarGroupHeaderBackgroundHovered, GroupHeaderBackgroundNormalGlyphPadding);
                }

                return _GroupHeaderBackgroundPressedHoveredGlyph;
            }
        }

        /// <summary>
        /// Gets the outlook group header background normal glyph.
        /// </summary>
        protected override Glyph OutlookGroupHeaderBackgroundNormalGlyph {
            get {
                if (_OutlookGroupHeaderBackgroundNormalGlyph == null) {
                    // The normal and hovered Outlook header glyphs take the shared field, unlike
                    // pressed and pressed-hovered.
                    _OutlookGroupHeaderBackgroundNormalGlyph = new TextureGlyph(
                        Resources.NavigationBarOutlookGroupHeaderBackgroundNormal,
                        OutlookGroupHeaderBackgroundNormalGlyphPadding
                    );
                }

                return _OutlookGroupHeaderBackgroundNormalGlyph;
            }
        }

        /// <summary>
        /// Gets the outlook group header background hovered glyph.
        /// </summary>
        protected override Glyph OutlookGroupHeaderBackgroundHoveredGlyph {
            get {
                if (_OutlookGroupHeaderBackgroundHoveredGlyph == null) {
                    _OutlookGroupHeaderBackgroundHoveredGlyph = new TextureGlyph(
                        Resources.NavigationBarOutlookGroupHeaderBackgroundHovered,
                        OutlookGroupHeaderBackgroundNormalGlyphPadding
                    );
                }

                return _OutlookGroupHeaderBackgroundHoveredGlyph;
            }
        }

        /// <summary>
        /// Gets the outlook group header background pressed glyph.
        /// </summary>
        protected override Glyph OutlookGroupHeaderBackgroundPressedGlyph {
            get {
                if (_OutlookGroupHeaderBackgroundPressedGlyph == null) {
                    // This literal holds the same values as
                    // OutlookGroupHeaderBackgroundNormalGlyphPadding but is not tied to it. Update
                    // both if the Outlook header padding changes.
                    _OutlookGroupHeaderBackgroundPressedGlyph = new TextureGlyph(Resources.NavigationBarOutlookGroupHeaderBackgroundPressed, new Padding(1, 0, 1, 1));
                }

                return _OutlookGroupHeaderBackgroundPressedGlyph;
            }
        }

        /// <summary>
        /// Gets the outlook group header background pressed hovered glyph.
        /// </summary>
        protected override Glyph OutlookGroupHeaderBackgroundPressedHoveredGlyph {
            get {
                if (_OutlookGroupHeaderBackgroundPressedHoveredGlyph == null) {
                    // This is the same unlinked literal as the pressed glyph, and it needs the
                    // same care when the shared field changes.
                    _OutlookGroupHeaderBackgroundPressedHoveredGlyph = new TextureGlyph(Resources.NavigationBarOutlookGroupHeaderBackgroundPressedHovered, new Padding(1, 0, 1, 1));
                }

                return _OutlookGroupHeaderBackgroundPressedHoveredGlyph;
            }
        }

        /// <summary>
        /// Gets the group header expand button collapsed glyph.
        /// </summary>
        protected override Glyph GroupHeaderExpandButtonCollapsedGlyph {
            get {
                if (_GroupHeaderExpandButtonCollapsedGlyph == null) {
                    // DockStyle.Fill is used with empty padding. The expanded glyph is built the
                    // same way, so only the image differs between the two states.
                    _GroupHeaderExpandButtonCollapsedGlyph = new TextureGlyph(Resources.NavigationBarGroupHeaderExpandButtonCollapsed, Padding.Empty, DockStyle.Fill);
                }

                return _GroupHeaderExpandButtonCollapsedGlyph;
            }
        }

        /// <summary>
        /// Gets the group header expand button expanded glyph.
        /// </summary>
        protected override Glyph GroupHeaderExpandButtonExpandedGlyph {
            get {
                if (_GroupHeaderExpandButtonExpandedGlyph == null) {
                    _GroupHeaderExpandButtonExpandedGlyph = new TextureGlyph(Resources.NavigationBarGroupHeaderExpandButtonExpanded, Padding.Empty, DockStyle.Fill);
                }

                return _GroupHeaderExpandButtonExpandedGlyph;
            }
        }

        /// <summary>
        /// Gets the outlook headers splitter background glyph.
        /// </summary>
        protected override Glyph OutlookHeadersSplitterBackgroundGlyph {
            get {
                if (_OutlookHeadersSplitterBackgroundGlyph == null) {
                    // The padding is 1 pixel on top and bottom and none on the sides. The
                    // splitter's height itself is fixed at 4 by
                    // MeasureOutlookHeadersSplitterHeight.
                    _OutlookHeadersSplitterBackgroundGlyph = new TextureGlyph(Resources.NavigationBarOutlookHeadersSplitterBackground, new Padding(0, 1, 0, 1));
                }

                return _OutlookHeadersSplitterBackgroundGlyph;
            }
        }

        /// <summary>
        /// Gets the outlook headers splitter gripper glyph.
        /// </summary>
        protected override Glyph OutlookHeadersSplitterGripperGlyph {
            // This theme draws no gripper. Glyph.Empty is returned on every read, so no field is
            // kept for it.
            get { return Glyph.Empty; }
        }

        /// <summary>
        /// Measures the height of the outlook headers splitter.
        /// </summary>
        /// <param name="control">The navigation bar loaded with this paint manager.</param>
        /// <returns>The height of the outlook headers splitter in pixels.</returns>
        public override int MeasureOutlookHeadersSplitterHeight(GroupedNavigationBar control) {
            // The height is fixed at 4 pixels. The control argument is never read, so the splitter
            // height is the same in every behaviour mode.
            return 4;
        }

        /// <summary>
        /// Gets the caption background glyph.
        /// </summary>
        protected override Glyph CaptionBackgroundGlyph {
            get {
                if (_CaptionBackgroundGlyph == null) {
                    // The right edge is zero. The minimized content drop-down normal glyph uses
                    // the same (1, 1, 0, 1).
                    _CaptionBackgroundGlyph = new TextureGlyph(Resources.NavigationBarCaptionBackground, new Padding(1, 1, 0, 1));
                }

                return _CaptionBackgroundGlyph;
            }
        }

        /// <summary>
        /// Gets the outlook icon bar header button background normal glyph.
        /// </summary>
        protected override Glyph OutlookIconBarHeaderButtonBackgroundNormalGlyph {
            get {
                if (_OutlookIconBarHeaderButtonBackgroundNormalGlyph == null) {
                    // The normal state paints transparent, so whatever lies behind the button
                    // shows through. Only the hovered and pressed states use a texture.
                    _OutlookIconBarHeaderButtonBackgroundNormalGlyph = new Glyph(Color.Transparent);
                }

                return _OutlookIconBarHeaderButtonBackgroundNormalGlyph;
            }
        }

        /// <summary>
        /// Gets the outlook icon bar header button background hovered glyph.
        /// </summary>
        protected override Glyph OutlookIconBarHeaderButtonBackgroundHoveredGlyph {
            get {
                if (_OutlookIconBarHeaderButtonBackgroundHoveredGlyph == null) {
                    _OutlookIconBarHeaderButtonBackgroundHoveredGlyph = new TextureGlyph(Resources.NavigationBarOutlookIconBarHeaderButtonBackgroundHovered, Padding.Empty);
                }

                return _OutlookIconBarHeaderButtonBackgroundHoveredGlyph;
            }
        }

        /// <summary>
        /// Gets the outlook icon bar header button background pressed glyph.
        /// </summary>
        protected override Glyph OutlookIconBarHeaderButtonBackgroundPressedGlyph {
            get {
                if (_OutlookIconBarHeaderButtonBackgroundPressedGlyph == null) {
                    _OutlookIconBarHeaderButtonBackgroundPressedGlyph = new TextureGlyph(Resources.NavigationBarOutlookIconBarHeaderButtonBackgroundPressed, Padding.Empty);
                }

                return _OutlookIconBarHeaderButtonBackgroundPressedGlyph;
            }
        }

        /// <summary>
        /// Gets the outlook icon bar header button background pressed hovered glyph.
        /// </summary>
        protected override Glyph OutlookIconBarHeaderButtonBackgroundPressedHoveredGlyph {
            get {
                if (_OutlookIconBarHeaderButtonBackgroundPressedHoveredGlyph == null) {
                    _OutlookIconBarHeaderButtonBackgroundPressedHoveredGlyph = new TextureGlyph(Resources.NavigationBarOutlookIconBarHeaderButtonBackgroundPressedHovered, Padding.Empty);
                }

                return _OutlookIconBarHeaderButtonBackgroundPressedHoveredGlyph;
            }
        }

        /// <summary>
        /// Gets the navigation bar background glyph.
        /// </summary>
        protected override Glyph NavigationBarBackgroundGlyph {
            get {
                if (_NavigationBarBackgroundGlyph == null) {
                    // Padding(1) means 1 pixel on each of the four sides.
                    _NavigationBarBackgroundGlyph = new TextureGlyph(Resources.NavigationBarBackground, new Padding(1));
                }

                return _NavigationBarBackgroundGlyph;
            }
        }

        /// <summary>
        /// Gets the outlook icon bar drop down background normal glyph.
        /// </summary>
        protected override Glyph OutlookIconBarDropDownBackgroundNormalGlyph {
            get {
                if (_OutlookIconBarDropDownBackgroundNormalGlyph == null) {
                    // The normal drop-down state is transparent, and textures are used only when
                    // hovered or pressed.
                    _OutlookIconBarDropDownBackgroundNormalGlyph = new Glyph(Color.Transparent);
                }

                return _OutlookIconBarDropDownBackgroundNormalGlyph;
            }
        }

        /// <summary>
        /// Gets the outlook icon bar drop down background hovered glyph.
        /// </summary>
        protected override Glyph OutlookIconBarDropDownBackgroundHoveredGlyph {
            get {
                if (_OutlookIconBarDropDownBackgroundHoveredGlyph == null) {
                    _OutlookIconBarDropDownBackgroundHoveredGlyph = new TextureGlyph(Resources.NavigationBarOutlookIconBarDropDownBackgroundHovered, Padding.Empty);
                }

                return _OutlookIconBarDropDownBackgroundHoveredGlyph;
            }
        }

        /// <summary>
        /// Gets the outlook icon bar drop down background pressed glyph.
        /// </summary>
        protected override Glyph OutlookIconBarDropDownBackgroundPressedGlyph {
            get {
                if (_OutlookIconBarDropDownBackgroundPressedGlyph == null) {
                    _OutlookIconBarDropDownBackgroundPressedGlyph = new TextureGlyph(Resources.NavigationBarOutlookIconBarDropDownBackgroundPressed, Padding.Empty);
                }

                return _OutlookIconBarDropDownBackgroundPressedGlyph;
            }
        }

        /// <summary>
        /// Gets the navigation bar outlook icon bar drop down foreground glyph.
        /// </summary>
        protected override Glyph NavigationBarOutlookIconBarDropDownForegroundGlyph {
            get {
                if (_NavigationBarOutlookIconBarDropDownForegroundGlyph == null) {
                    // Like the expand button glyphs, this uses DockStyle.Fill with empty padding
                    // rather than plain texture placement.
                    _NavigationBarOutlookIconBarDropDownForegroundGlyph = new TextureGlyph(Resources.NavigationBarOutlookIconBarDropDownForeground, Padding.Empty, DockStyle.Fill);
                }

                return _NavigationBarOutlookIconBarDropDownForegroundGlyph;
            }
        }

        /// <summary>
        /// Gets the minimize button background normal glyph.
        /// </summary>
        protected override Glyph MinimizeButtonBackgroundNormalGlyph {
            get {
                if (_MinimizeButtonBackgroundNormalGlyph == null) {
                    // The normal minimize state is transparent, and a texture appears only on
                    // hover.
                    _MinimizeButtonBackgroundNormalGlyph = new Glyph(Color.Transparent);
                }

                return _MinimizeButtonBackgroundNormalGlyph;
            }
        }

        /// <summary>
        /// Gets the minimize button background hovered glyph.
        /// </summary>
        protected override Glyph MinimizeButtonBackgroundHoveredGlyph {
            get {
                if (_MinimizeButtonBackgroundHoveredGlyph == null) {
                    // The minimize and close hovered glyphs load the same
                    // CaptionButtonBackgroundHovered image into separate glyph instances, so both
                    // caption buttons share one hover look.
                    _MinimizeButtonBackgroundHoveredGlyph = new TextureGlyph(Resources.NavigationBarCaptionButtonBackgroundHovered, Padding.Empty);
                }

                return _MinimizeButtonBackgroundHoveredGlyph;
            }
        }

        /// <summary>
        /// Gets the close button background normal glyph.
        /// </summary>
        protected override Glyph CloseButtonBackgroundNormalGlyph {
            get {
                if (_CloseButtonBackgroundNormalGlyph == null) {
                    // The normal close state is transparent, and a texture appears only on hover,
                    // as with minimize.
                    _CloseButtonBackgroundNormalGlyph = new Glyph(Color.Transparent);
                }

                return _CloseButtonBackgroundNormalGlyph;
            }
        }

        /// <summary>
        /// Gets the close button background hovered glyph.
        /// </summary>
        protected override Glyph CloseButtonBackgroundHoveredGlyph {
            get {
                if (_CloseButtonBackgroundHoveredGlyph == null) {
                    // This is the same image as the minimize hovered glyph. Changing the resource
                    // changes both buttons.
                    _CloseButtonBackgroundHoveredGlyph = new TextureGlyph(Resources.NavigationBarCaptionButtonBackgroundHovered, Padding.Empty);
                }

                return _CloseButtonBackgroundHoveredGlyph;
            }
        }

        /// <summary>
        /// Gets the minimized content drop down background normal glyph.
        /// </summary>
        protected override Glyph MinimizedContentDropDownBackgroundNormalGlyph {
            get {
                if (_MinimizedContentDropDownBackgroundNormalGlyph == null) {
                    // Only the normal drop-down state carries padding. Hovered and pressed pass
                    // Padding.Empty, and the right edge here is zero as in the caption background.
                    _MinimizedContentDropDownBackgroundNormalGlyph = new TextureGlyph(Resources.NavigationBarMinimizedContentDropDownBackgroundNormal, new Padding(1, 1, 0, 1));
                }

                return _MinimizedContentDropDownBackgroundNormalGlyph;
            }
        }

        /// <summary>
        /// Gets the minimized content drop down background hovered glyph.
        /// </summary>
        protected override Glyph MinimizedContentDropDownBackgroundHoveredGlyph {
            get {
                if (_MinimizedContentDropDownBackgroundHoveredGlyph == null) {
                    _MinimizedContentDropDownBackgroundHoveredGlyph = new TextureGlyph(Resources.NavigationBarMinimizedContentDropDownBackgroundHovered, Padding.Empty);
                }

                return _MinimizedContentDropDownBackgroundHoveredGlyph;
            }
        }

        /// <summary>
        /// Gets the minimized content drop down background pressed glyph.
        /// </summary>
        protected override Glyph MinimizedContentDropDownBackgroundPressedGlyph {
            get {
                if (_MinimizedContentDropDownBackgroundPressedGlyph == null) {
                    _MinimizedContentDropDownBackgroundPressedGlyph = new TextureGlyph(Resources.NavigationBarMinimizedContentDropDownBackgroundPressed, Padding.Empty);
                }

                return _MinimizedContentDropDownBackgroundPressedGlyph;
            }
        }

        /// <summary>
        /// Gets the minimized content popup child control background glyph.
        /// </summary>
        protected override Glyph MinimizedContentPopupChildControlBackgroundGlyph {
            get {
                if (_MinimizedContentPopupChildControlBackgroundGlyph == null) {
                    // Padding(5) gives 5 pixels on every side, which is the largest padding in
                    // this theme.
                    _MinimizedContentPopupChildControlBackgroundGlyph = new TextureGlyph(Resources.NavigationBarMinimizedContentPopupChildControlBackground, new Padding(5));
                }

                return _MinimizedContentPopupChildControlBackgroundGlyph;
            }
        }

        /// <summary>
        /// Gets the minimized content popup HResizer background glyph.
        /// </summary>
        protected override Glyph MinimizedContentPopupHResizerBackgroundGlyph {
            get {
                if (_MinimizedContentPopupHResizerBackgroundGlyph == null) {
                    // The resizer background is always transparent, with no texture.
                    _MinimizedContentPopupHResizerBackgroundGlyph = new Glyph(Color.Transparent);
                }

                return _MinimizedContentPopupHResizerBackgroundGlyph;
            }
        }

        /// <summary>
        /// Gets the group header upper border line glyph.
        /// </summary>
        protected override Glyph GroupHeaderUpperBorderLineGlyph {
            get {
                if (_GroupHeaderUpperBorderLineGlyph == null) {
                    // Left and right are 2, matching the side values of
                    // GroupHeaderBackgroundNormalGlyphPadding, while top and bottom are zero.
                    _GroupHeaderUpperBorderLineGlyph = new TextureGlyph(Resources.NavigationBarGroupHeaderUpperBorderLine, new Padding(2, 0, 2, 0));
                }

                return _GroupHeaderUpperBorderLineGlyph;
            }
        }

        /// <summary>
        /// Measures the height of the group header upper border line.
        /// </summary>
        /// <param name="control">The navigation bar loaded with this paint manager.</param>
        /// <returns>The height of the group header upper border line in pixels.</returns>
        public override int MeasureGroupHeaderUpperBorderLineHeight(GroupedNavigationBar control) {
            // This reads control.BehaviorMode, so control must not be null. Outlook mode reserves
            // no height for the upper border line, and every other mode reserves 1 pixel.
            if (control.BehaviorMode == GroupedNavigationBarBehaviorMode.Outlook) {
                return 0;
            }
            else {
                return 1;
            }
        }
        #endregion

        #region Colors
        /// <summary>
        /// Gets the caption text color.
        /// </summary>
        protected override Color CaptionTextColor {
            // Three-argument FromArgb gives alpha 255. The same RGB is used for group header and
            // drop-down text, so change all three together to keep them matching.
            get { return Color.FromArgb(30, 57, 91); }
        }

        /// <summary>
        /// Gets the group header text color.
        /// </summary>
        protected override Color GroupHeaderTextColor {
            // This is the same colour as CaptionTextColor.
            get { return Color.FromArgb(30, 57, 91); }
        }

        /// <summary>
        /// Gets the caption minimized content drop down text color.
        /// </summary>
        protected override Color CaptionMinimizedContentDropDownTextColor {
            // This is the same colour as CaptionTextColor and GroupHeaderTextColor.
            get { return Color.FromArgb(30, 57, 91); }
        }

        #endregion
    }
}
