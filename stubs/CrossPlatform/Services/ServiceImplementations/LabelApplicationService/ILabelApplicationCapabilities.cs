// Stands in for the outside cross-platform library's label application metadata (not served).
namespace DYMO.CrossPlatform.Services.ServiceImplementations.LabelApplicationService
{
    public interface ILabelApplicationCapabilities
    {
    }
}
