// Stands in for the outside cross-platform library's data service (not served): the label data table
// and its current row, each change published through the event service.
using DYMO.CrossPlatform.Services.Events;

namespace DYMO.CrossPlatform.Services.ServiceImplementations.DataService
{
    public class DataService
    {
        private readonly EventService.EventService _eventService;
        private LabelAPI.DataTable _currentDataTable;
        private int _currentRow;

        public DataService(EventService.EventService eventService)
        {
            _eventService = eventService;
        }

        public LabelAPI.DataTable CurrentDataTable
        {
            get { return _currentDataTable; }
            set
            {
                _currentDataTable = value;
                _currentRow = 0;
                _eventService.GetEvent<DataTableChangedEvent>().Publish(value);
            }
        }

        public int CurrentRow
        {
            get { return _currentRow; }
            set
            {
                _currentRow = value;
                _eventService.GetEvent<CurrentRowChangedEvent>().Publish(value);
            }
        }
    }
}
