using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using DYMO.CrossPlatform.Services;
using DYMO.CrossPlatform.Services.ServiceImplementations.LabelApplicationService;
using DYMO.DCDesktop.ViewModels;
using Xunit;

namespace DYMODCDesktopViewModels.Tests
{
    [Export(typeof(ILabelApplication))]
    public class AddressLabels : ILabelApplication
    {
    }

    [Export(typeof(ILabelApplication))]
    public class NameBadges : ILabelApplication
    {
    }

    public class LabelApplicationViewModelTests
    {
        [Fact]
        public void ChangingTheCurrentApplicationNotifiesAfterTheModelIsSet()
        {
            LabelApplicationViewModel viewModel = new LabelApplicationViewModel();
            Assert.Contains(viewModel.LabelApplications, a => a.Value is AddressLabels);
            var badges = viewModel.LabelApplications.First(a => a.Value is NameBadges);
            List<object> seen = new List<object>();
            viewModel.PropertyChanged += (sender, e) => seen.Add(e.PropertyName == "CurrentLabelApplication" ? viewModel.CurrentLabelApplication : null);

            viewModel.CurrentLabelApplication = badges;

            Assert.Equal(new object[] { badges }, seen);
            Assert.Same(badges, ServiceLocator.LabelApplicationService.CurrentLabelApplication);
        }

        [Fact]
        public void ChangedApplicationListIsForwardedAsLabelApplicationsChange()
        {
            LabelApplicationViewModel viewModel = new LabelApplicationViewModel();
            int before = viewModel.LabelApplications.Count;
            List<string> changes = new List<string>();
            viewModel.PropertyChanged += (sender, e) => changes.Add(e.PropertyName);

            ServiceLocator.LabelApplicationService.Catalog.Catalogs.Add(new TypeCatalog(typeof(NameBadges)));

            Assert.Contains("LabelApplications", changes);
            Assert.Equal(before + 1, viewModel.LabelApplications.Count);
        }
    }
}
