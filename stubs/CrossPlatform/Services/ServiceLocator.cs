// Stands in for the outside cross-platform library's service registry (not served): one event service,
// data service and label application service for the program.
using System;
using System.ComponentModel.Composition.Hosting;
using DYMO.CrossPlatform.Services.ServiceImplementations.DataService;
using DYMO.CrossPlatform.Services.ServiceImplementations.EventService;
using DYMO.CrossPlatform.Services.ServiceImplementations.LabelApplicationService;

namespace DYMO.CrossPlatform.Services
{
    public static class ServiceLocator
    {
        private static readonly Lazy<LabelApplicationService> _labelApplicationService = new Lazy<LabelApplicationService>(() => new LabelApplicationService(new DirectoryCatalog(AppDomain.CurrentDomain.BaseDirectory)));

        public static EventService EventService { get; } = new EventService();

        public static DataService DataService { get; } = new DataService(EventService);

        public static LabelApplicationService LabelApplicationService
        {
            get { return _labelApplicationService.Value; }
        }
    }
}
