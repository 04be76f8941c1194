// Stand-in for the control library's navigation bar (Elegant.Ui.NavigationBar assembly): the controls the
// themes measure, and the paint-manager bases and interfaces the themes derive from. The bases hold the
// library's own default looks (empty glyphs, plain colours and paddings) that a theme overrides.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui
{
    public enum GroupedNavigationBarBehaviorMode
    {
        Classic,
        Outlook,
    }

    [ToolboxItem(false)]
    public class GroupedNavigationBar : Control
    {
        public GroupedNavigationBarBehaviorMode BehaviorMode { get; set; }
    }

    [ToolboxItem(false)]
    public class NavigationBarOutlookIconBar : Control
    {
        public bool UseLargeGroupHeaderImage { get; set; }
    }

    [ToolboxItem(false)]
    public class NavigationBarOutlookIconBarDropDown : Control
    {
    }

    /// <summary>The navigation bar's paint managers, which it reads from the application's factory.</summary>
    public interface INavigationBarPaintManagerFactory
    {
        IGroupedNavigationBarPaintManager GroupedNavigationBarPaintManager { get; }
        INavigationBarGroupItemsContainerPaintManager NavigationBarGroupItemsContainerPaintManager { get; }
    }

    /// <summary>What the grouped navigation bar asks of its paint manager to lay itself out.</summary>
    public interface IGroupedNavigationBarPaintManager
    {
        int MeasureOutlookHeadersSplitterHeight(GroupedNavigationBar control);
        int MeasureGroupHeaderUpperBorderLineHeight(GroupedNavigationBar control);
        Padding GetOutlookIconBarHeaderButtonPadding(NavigationBarOutlookIconBar control);
        Padding GetOutlookIconBarDropDownPadding(NavigationBarOutlookIconBarDropDown control);
    }

    public interface INavigationBarGroupItemsContainerPaintManager
    {
    }

    public class GroupedNavigationBarPaintManagerOffice2007ThemeBase : IGroupedNavigationBarPaintManager
    {
        protected virtual Image MinimizeButtonLeftImage { get { return null; } }
        protected virtual Image MinimizeButtonRightImage { get { return null; } }
        protected virtual Image CloseButtonImage { get { return null; } }

        protected virtual Padding MinimizeButtonPadding { get { return new Padding(2); } }
        protected virtual Padding CloseButtonPadding { get { return new Padding(2); } }
        protected virtual Padding GroupHeaderPadding { get { return new Padding(4); } }
        protected virtual Padding GroupHeaderMinimizedPadding { get { return new Padding(4); } }

        protected virtual Color CaptionTextColor { get { return SystemColors.ControlText; } }
        protected virtual Color GroupHeaderTextColor { get { return SystemColors.ControlText; } }
        protected virtual Color CaptionMinimizedContentDropDownTextColor { get { return SystemColors.ControlText; } }

        protected virtual Glyph CaptionBackgroundGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph CloseButtonBackgroundHoveredGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph CloseButtonBackgroundNormalGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph GroupHeaderBackgroundHoveredGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph GroupHeaderBackgroundNormalGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph GroupHeaderBackgroundPressedGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph GroupHeaderBackgroundPressedHoveredGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph GroupHeaderExpandButtonCollapsedGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph GroupHeaderExpandButtonExpandedGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph GroupHeaderUpperBorderLineGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph MinimizeButtonBackgroundHoveredGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph MinimizeButtonBackgroundNormalGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph MinimizedContentDropDownBackgroundHoveredGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph MinimizedContentDropDownBackgroundNormalGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph MinimizedContentDropDownBackgroundPressedGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph MinimizedContentPopupChildControlBackgroundGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph MinimizedContentPopupHResizerBackgroundGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph NavigationBarBackgroundGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph NavigationBarOutlookIconBarDropDownForegroundGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph OutlookGroupHeaderBackgroundHoveredGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph OutlookGroupHeaderBackgroundNormalGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph OutlookGroupHeaderBackgroundPressedGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph OutlookGroupHeaderBackgroundPressedHoveredGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph OutlookHeadersSplitterBackgroundGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph OutlookHeadersSplitterGripperGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph OutlookIconBarBackgroundGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph OutlookIconBarDropDownBackgroundHoveredGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph OutlookIconBarDropDownBackgroundNormalGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph OutlookIconBarDropDownBackgroundPressedGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph OutlookIconBarHeaderButtonBackgroundHoveredGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph OutlookIconBarHeaderButtonBackgroundNormalGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph OutlookIconBarHeaderButtonBackgroundPressedGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph OutlookIconBarHeaderButtonBackgroundPressedHoveredGlyph { get { return Glyph.Empty; } }

        /// <summary>The splitter is as high as its background glyph wants.</summary>
        public virtual int MeasureOutlookHeadersSplitterHeight(GroupedNavigationBar control)
        {
            return OutlookHeadersSplitterBackgroundGlyph.DesiredSize.Height;
        }

        public virtual int MeasureGroupHeaderUpperBorderLineHeight(GroupedNavigationBar control)
        {
            return GroupHeaderUpperBorderLineGlyph.DesiredSize.Height;
        }

        public virtual Padding GetOutlookIconBarHeaderButtonPadding(NavigationBarOutlookIconBar control)
        {
            return new Padding(4);
        }

        public virtual Padding GetOutlookIconBarDropDownPadding(NavigationBarOutlookIconBarDropDown control)
        {
            return new Padding(4);
        }
    }

    public class NavigationBarGroupItemsContainerPaintManagerOffice2007ThemeBase : INavigationBarGroupItemsContainerPaintManager
    {
        protected virtual Color ItemNormalTextColor { get { return SystemColors.ControlText; } }
        protected virtual Color ItemSelectedTextColor { get { return SystemColors.ControlText; } }
        protected virtual Color ItemHoveredTextColor { get { return SystemColors.ControlText; } }
        protected virtual Color ItemDisabledTextColor { get { return SystemColors.GrayText; } }

        protected virtual Glyph ItemNormalBackgroundGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph ItemHoveredBackgroundGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph ItemSelectedBackgroundGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph ItemSelectedHoveredBackgroundGlyph { get { return Glyph.Empty; } }
        protected virtual Glyph ContainerBackgroundGlyph { get { return Glyph.Empty; } }
    }
}
