/*
 * Supplies the paint managers used by common controls under the system theme, one property per
 * control kind. Each property builds its manager on first read by assigning into a private field
 * inside a null-coalescing expression. It then hands back that same instance on every later read,
 * so callers share one manager per factory. Nothing is created up front, and Dispose leaves the
 * cached managers untouched.
 */
using System;
using Elegant.Ui.CommonFiles;

namespace Elegant.Ui.Common.Theme.System
{
    public class CommonPaintManagerFactory : ICommonPaintManagerFactory
    {
        #region Implementation of IDisposable

        /// <summary>
        /// Releases nothing: the cached managers are neither disposed nor cleared, so they live as
        /// long as the factory object does.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        public IListBoxPaintManager ListBoxPaintManager
        {
            // The ?? returns the cached field when it is set; otherwise the assignment expression
            // stores the new manager and yields it. The first read therefore creates the manager,
            // and every later read returns that same object.
            get { return _listBoxPaintManager ?? (_listBoxPaintManager = new ListBoxPaintManager()); }
        }

        /// <summary>
        /// Null until ListBoxPaintManager is first read; this class never resets it afterwards.
        /// </summary>
        private IListBoxPaintManager _listBoxPaintManager;

        public ICheckedListBoxPaintManager CheckedListBoxPaintManager
        {
            get
            {
                return _checkedListBoxPaintManager ??
                       (_checkedListBoxPaintManager = new CheckedListBoxPaintManager());
            }
        }

        private ICheckedListBoxPaintManager _checkedListBoxPaintManager;

        public IPanelPaintManager PanelPaintManager
        {
            // The panel manager is an instance of PanelPaintManagerBase itself, not of a subclass.
            get { return _panelPaintManager ?? (_panelPaintManager = new PanelPaintManagerBase()); }
        }

        private IPanelPaintManager _panelPaintManager;

        public IBackstageViewPaintManager BackstageViewPaintManager
        {
            // Fully qualified with Elegant.Ui.CommonFiles so that the BackstageViewPaintManager
            // type from that namespace is the one constructed.
            get { return _backstageViewPaintManager ?? (_backstageViewPaintManager = new Elegant.Ui.CommonFiles.BackstageViewPaintManager()); }
        }

        private IBackstageViewPaintManager _backstageViewPaintManager;

        public ISliderPaintManager SliderPaintManager
        {
            get { return _sliderPaintManager ?? (_sliderPaintManager = new SliderPaintManager()); }
        }

        private ISliderPaintManager _sliderPaintManager;

        public ISliderPaintManager StatusBarSliderPaintManager
        {
            get
            {
                return _statusBarSliderPaintManager ?? (_statusBarSliderPaintManager = new StatusBarSliderPaintManager());
            }
        }

        private ISliderPaintManager _statusBarSliderPaintManager;

        public IGroupBoxPaintManager GroupBoxPaintManager
        {
            get { return _groupBoxPaintManager ?? (_groupBoxPaintManager = new GroupBoxPaintManager()); }
        }

        private IGroupBoxPaintManager _groupBoxPaintManager;

        /// <summary>
        /// The status bar slider and the backstage view slider each keep their own field, so they
        /// get two separate StatusBarSliderPaintManager instances rather than one shared object.
        /// </summary>
        public ISliderPaintManager BackstageViewSliderPaintManager
        {
            get
            {
                return _backstageViewSliderPaintManager ?? (_backstageViewSliderPaintManager = new StatusBarSliderPaintManager());
            }
        }

        private ISliderPaintManager _backstageViewSliderPaintManager;

        public ICommonPaintManager CommonPaintManager
        {
            get { return _commonPaintManager ?? (_commonPaintManager = new CommonPaintManager()); }
        }

        private ICommonPaintManager _commonPaintManager;

        /// <summary>
        /// The six popup-menu managers from here on follow the same cached pattern, each with its
        /// own field. Text box, combo box, numeric up-down, date-time picker, masked text box and
        /// split button painting never share an instance.
        /// </summary>
        public IPopupMenuTextBoxPaintManager PopupMenuTextBoxPaintManager
        {
            get
            {
                return _popupMenuTextBoxPaintManager ?? (_popupMenuTextBoxPaintManager = new PopupMenuTextBoxPaintManager());
            }
        }

        private IPopupMenuTextBoxPaintManager _popupMenuTextBoxPaintManager;

        public IPopupMenuComboBoxPaintManager PopupMenuComboBoxPaintManager
        {
            get
            {
                return _popupMenuComboBoxPaintManager ??
                       (_popupMenuComboBoxPaintManager = new PopupMenuComboBoxPaintManager());
            }
        }

        private IPopupMenuComboBoxPaintManager _popupMenuComboBoxPaintManager;

        public IPopupMenuNumericUpDownPaintManager PopupMenuNumericUpDownPaintManager
        {
            get
            {
                return _popupMenuNumericUpDownPaintManager ??
                       (_popupMenuNumericUpDownPaintManager = new PopupMenuNumericUpDownPaintManager());
            }
        }

        private IPopupMenuNumericUpDownPaintManager _popupMenuNumericUpDownPaintManager;

        public IPopupMenuDateTimePickerPaintManager PopupMenuDateTimePickerPaintManager
        {
            get
            {
                return _popupMenuDateTimePickerPaintManager ??
                       (_popupMenuDateTimePickerPaintManager = new PopupMenuDateTimePickerPaintManager());
            }
        }

        private IPopupMenuDateTimePickerPaintManager _popupMenuDateTimePickerPaintManager;

        public IPopupMenuMaskedTextBoxPaintManager PopupMenuMaskedTextBoxPaintManager
        {
            get
            {
                return _popupMenuMaskedTextBoxPaintManager ??
                       (_popupMenuMaskedTextBoxPaintManager = new PopupMenuMaskedTextBoxPaintManager());
            }
        }

        private IPopupMenuMaskedTextBoxPaintManager _popupMenuMaskedTextBoxPaintManager;

        public IPopupMenuSplitButtonPaintManager PopupMenuSplitButtonPaintManager
        {
            get
            {
                return _popupMenuSplitButtonPaintManager ??
                       (_popupMenuSplitButtonPaintManager = new PopupMenuSplitButtonPaintManager());
            }
        }

        private IPopupMenuSplitButtonPaintManager _popupMenuSplitButtonPaintManager;
    }
}
