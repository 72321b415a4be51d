// Stands in for the outside cross-platform library's event "the data table was replaced" (not served).
namespace DYMO.CrossPlatform.Services.Events
{
    public class DataTableChangedEvent : ServiceEvent<LabelAPI.DataTable>
    {
    }
}
