// Stands in for the outside cross-platform library's label application service (not served): the label
// applications exported (MEF) in the catalog, and the current one. Catalogs added later recompose the list.
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Linq;
using DYMO.CrossPlatform.Common;

namespace DYMO.CrossPlatform.Services.ServiceImplementations.LabelApplicationService
{
    public class LabelApplicationService : IPartImportsSatisfiedNotification
    {
        private readonly CompositionContainer _container;

        public LabelApplicationService(ComposablePartCatalog catalog)
        {
            Catalog = new AggregateCatalog(catalog);
            _container = new CompositionContainer(Catalog);
            _container.ComposeParts(this);
        }

        public AggregateCatalog Catalog { get; private set; }

        [ImportMany(AllowRecomposition = true)]
        public EnumerableCollection<Lazy<ILabelApplication, ILabelApplicationCapabilities>> LabelApplications { get; } = new EnumerableCollection<Lazy<ILabelApplication, ILabelApplicationCapabilities>>();

        public Lazy<ILabelApplication, ILabelApplicationCapabilities> CurrentLabelApplication { get; set; }

        public event EventHandler LabelApplicationsChanged;

        public void OnImportsSatisfied()
        {
            if (!LabelApplications.Contains(CurrentLabelApplication))
                CurrentLabelApplication = LabelApplications.FirstOrDefault();
            LabelApplicationsChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
