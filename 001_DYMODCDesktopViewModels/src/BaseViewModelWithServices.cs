using System.ComponentModel;
using DYMO.CrossPlatform.Services;
using DYMO.CrossPlatform.Services.ServiceImplementations.DataService;
using DYMO.CrossPlatform.Services.ServiceImplementations.EventService;

namespace DYMO.DCDesktop.ViewModels
{
    public abstract class BaseViewModelWithServices : INotifyPropertyChanged
    {
        protected BaseViewModelWithServices()
        {
            DataService = ServiceLocator.DataService;
            EventService = ServiceLocator.EventService;
        }

        protected DataService DataService { get; private set; }

        protected EventService EventService { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
