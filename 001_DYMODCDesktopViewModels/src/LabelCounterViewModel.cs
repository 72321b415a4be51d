/*
 * Tracks which data row the label preview is on and how many rows there are. It produces an "n of
 * m" counter string and previous/next commands that move DataService.CurrentRow.
 * Data-table-changed and current-row-changed events are handled on the UI thread, and both call
 * UpdateNumbers, which copies the service's row index and row count into the two properties. The
 * commands change only DataService.CurrentRow and never set the properties directly.
 */
using System.Globalization;
using System.Windows.Input;
using DYMO.CrossPlatform.Common.Misc;
using DYMO.CrossPlatform.Common.MVVM;
using DYMO.CrossPlatform.Services.Events;
using DYMO.CrossPlatform.Services.ServiceImplementations.EventService;
using DYMO.DCDesktop.Resources.Localization;

namespace DYMO.DCDesktop.ViewModels
{
    public class LabelCounterViewModel : BaseViewModelWithServices
    {
        private int _currentLabelIndex;
        private int _numberOfLabels;

        public int CurrentLabelIndex
        {
            get
            {
                return _currentLabelIndex;
            }
            set
            {
                _currentLabelIndex = value;
                OnPropertyChanged("CurrentLabelIndex");
                // LabelCountString is computed, so a change to it is reported whenever either of
                // its inputs changes.
                OnPropertyChanged("LabelCountString");
            }
        }

        public int NumberOfLabels
        {
            get
            {
                return _numberOfLabels;
            }
            set
            {
                _numberOfLabels = value;
                OnPropertyChanged("NumberOfLabels");
                OnPropertyChanged("LabelCountString");
            }
        }

        public string LabelCountString
        {
            get
            {
                CultureInfo cultureInfo = CultureInfo.DefaultThreadCurrentUICulture;

                // The index is zero-based, so row 0 of 5 rows shows as "1", then the DesktopLoc.Of
                // text, then "5". The digits are formatted for the default UI culture.
                return string.Format("{0} {1} {2}", (CurrentLabelIndex + 1).ToNativeNumber(cultureInfo), DesktopLoc.Of, NumberOfLabels.ToNativeNumber(cultureInfo));
            }
        }

        private DelegateCommand _prevLabelCommand;

        public ICommand PrevLabelCommand
        {
            get
            {
                return _prevLabelCommand ?? (_prevLabelCommand = new DelegateCommand(OnPrevLabel, CanPrevLabel));
            }
        }

        private void OnPrevLabel()
        {
            DataService.CurrentRow--;
        }

        private bool CanPrevLabel()
        {
            // Row 0 is the first row, so the previous command is disabled there.
            return DataService.CurrentRow > 0;
        }

        
        private DelegateCommand _nextLabelCommand;

        public ICommand NextLabelCommand
        {
            get
            {
                return _nextLabelCommand ?? (_nextLabelCommand = new DelegateCommand(OnNextLabel, CanNextLabel));
            }
        }

        private void OnNextLabel()
        {
            DataService.CurrentRow++;
        }

        private bool CanNextLabel()
        {
            // With 3 rows, the next command is enabled at rows 0 and 1 and disabled at row 2. A
            // null table disables it.
            return DataService.CurrentDataTable != null && (DataService.CurrentRow < DataService.CurrentDataTable.Rows.Count - 1);
        }

        public LabelCounterViewModel()
        {
            // The numbers are set before the subscriptions, so the initial display matches the
            // service's current state.
            UpdateNumbers();
            EventService.GetEvent<DataTableChangedEvent>().Subscribe(OnDataTableChanged, EDYMOEventType.UIThread);
            EventService.GetEvent<CurrentRowChangedEvent>().Subscribe(OnCurrentRowChanged, EDYMOEventType.UIThread);
        }

        private void OnDataTableChanged(LabelAPI.DataTable dataTable)
        {
            UpdateNumbers();
        }

        private void OnCurrentRowChanged(int currentRow)
        {
            UpdateNumbers();
        }

        private void UpdateNumbers()
        {
            if (DataService.CurrentDataTable != null && DataService.CurrentDataTable.Rows.Count > 0)
            {
                CurrentLabelIndex = DataService.CurrentRow;
                NumberOfLabels = DataService.CurrentDataTable.Rows.Count; 
            }
            else
            {
                // With no table, or an empty one, the counter shows "1 of 1" rather than "1 of 0".
                CurrentLabelIndex = 0;
                NumberOfLabels = 1; 
            }

        }

    }
}
