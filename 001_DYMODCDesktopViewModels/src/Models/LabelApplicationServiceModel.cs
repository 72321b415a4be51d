using System;
using DYMO.CrossPlatform.Common;
using DYMO.CrossPlatform.Services;
using DYMO.CrossPlatform.Services.ServiceImplementations.LabelApplicationService;

namespace DYMO.DCDesktop.Models
{
    public class LabelApplicationServiceModel : LabelApplicationBaseModel
    {
        private readonly LabelApplicationService _service;

        public LabelApplicationServiceModel()
        {
            _service = ServiceLocator.LabelApplicationService;
            _service.LabelApplicationsChanged += (sender, e) => OnLabelApplicationsChanged();
        }

        public override EnumerableCollection<Lazy<ILabelApplication, ILabelApplicationCapabilities>> LabelApplications
        {
            get { return _service.LabelApplications; }
        }

        public override Lazy<ILabelApplication, ILabelApplicationCapabilities> CurrentLabelApplication
        {
            get { return _service.CurrentLabelApplication; }
            set { _service.CurrentLabelApplication = value; }
        }
    }
}
