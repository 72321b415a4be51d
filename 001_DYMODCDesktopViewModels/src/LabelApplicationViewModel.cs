/*
 * Shows the label model's list of available label applications and its current selection to the
 * UI, and raises property-change notifications for both. When the model fires
 * LabelApplicationsChanged, the view model reports a LabelApplications change, so bound lists read
 * the collection again.
 */
using System;
using DYMO.CrossPlatform.Services.ServiceImplementations.LabelApplicationService;
using DYMO.DCDesktop.Models;

namespace DYMO.DCDesktop.ViewModels
{
    public class LabelApplicationViewModel : BaseViewModelWithServices, IDisposable
    {
        internal LabelApplicationBaseModel Model { get; private set; }

        public CrossPlatform.Common.EnumerableCollection<System.Lazy<ILabelApplication, ILabelApplicationCapabilities>> LabelApplications
        {
            get
            {
                return Model.LabelApplications;
            }
        }


        public System.Lazy<ILabelApplication, ILabelApplicationCapabilities> CurrentLabelApplication
        {
            get
            {
                return Model.CurrentLabelApplication;
            }
            set
            {
                Model.CurrentLabelApplication = value;
                // The notification comes after the write, so bound views read the model's new
                // value.
                OnPropertyChanged("CurrentLabelApplication");
            }
        }

        /// <summary>
        /// The default constructor builds a LabelApplicationServiceModel as the model.
        /// </summary>
        public LabelApplicationViewModel()
            : this(new LabelApplicationServiceModel())
        {
        }

        public LabelApplicationViewModel(LabelApplicationBaseModel model)
        {
            Model = model;			
            // This subscription gives the model a reference to this view model.
            Model.LabelApplicationsChanged += this.Model_LabelApplicationsChanged;
        }

        void Model_LabelApplicationsChanged(object sender, EventArgs e)
        {
            OnPropertyChanged("LabelApplications");
        }

        public void Dispose()
        {

        }

    }
}
