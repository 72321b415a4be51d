using System;
using DYMO.CrossPlatform.Common;
using DYMO.CrossPlatform.Services.ServiceImplementations.LabelApplicationService;

namespace DYMO.DCDesktop.Models
{
    public abstract class LabelApplicationBaseModel
    {
        public abstract EnumerableCollection<Lazy<ILabelApplication, ILabelApplicationCapabilities>> LabelApplications { get; }

        public abstract Lazy<ILabelApplication, ILabelApplicationCapabilities> CurrentLabelApplication { get; set; }

        public event EventHandler LabelApplicationsChanged;

        protected void OnLabelApplicationsChanged()
        {
            LabelApplicationsChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
