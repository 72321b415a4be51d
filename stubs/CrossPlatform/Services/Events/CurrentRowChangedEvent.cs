// Stands in for the outside cross-platform library's event "the current data row changed" (not served).
namespace DYMO.CrossPlatform.Services.Events
{
    public class CurrentRowChangedEvent : ServiceEvent<int>
    {
    }
}
