// Stands in for the outside cross-platform library's label application contract (not served).
namespace DYMO.CrossPlatform.Services.ServiceImplementations.LabelApplicationService
{
    public interface ILabelApplication
    {
    }
}
