// Stands in for the outside cross-platform library's subscription options (not served).
namespace DYMO.CrossPlatform.Services.ServiceImplementations.EventService
{
    public enum EDYMOEventType
    {
        UIThread
    }
}
