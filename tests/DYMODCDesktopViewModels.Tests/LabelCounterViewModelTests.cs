using System.Collections.Generic;
using System.Globalization;
using DYMO.CrossPlatform.Services;
using DYMO.DCDesktop.ViewModels;
using Xunit;

// The view models share the program's one data service, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DYMODCDesktopViewModels.Tests
{
    public class LabelCounterViewModelTests
    {
        private static LabelAPI.DataTable Table(int rows)
        {
            LabelAPI.DataTable table = new LabelAPI.DataTable();
            table.Columns.Add("Name");
            for (int i = 0; i < rows; i++)
                table.Rows.Add("row " + i);
            return table;
        }

        [Fact]
        public void CounterFollowsTheCurrentRowOfTheLoadedTable()
        {
            LabelCounterViewModel counter = new LabelCounterViewModel();
            ServiceLocator.DataService.CurrentDataTable = Table(5);

            counter.NextLabelCommand.Execute(null);
            counter.NextLabelCommand.Execute(null);

            Assert.Equal("3 of 5", counter.LabelCountString);
        }

        [Theory]
        [InlineData(-1)]
        [InlineData(0)]
        public void NoOrEmptyTableShowsOneOfOne(int rows)
        {
            ServiceLocator.DataService.CurrentDataTable = rows < 0 ? null : Table(rows);

            LabelCounterViewModel counter = new LabelCounterViewModel();

            Assert.Equal("1 of 1", counter.LabelCountString);
            Assert.False(counter.PrevLabelCommand.CanExecute(null));
            Assert.False(counter.NextLabelCommand.CanExecute(null));
        }

        [Theory]
        [InlineData(0, false, true)]
        [InlineData(3, true, true)]
        [InlineData(4, true, false)]
        public void PreviousAndNextFollowTheRowBounds(int row, bool prev, bool next)
        {
            LabelCounterViewModel counter = new LabelCounterViewModel();
            ServiceLocator.DataService.CurrentDataTable = Table(5);
            ServiceLocator.DataService.CurrentRow = row;

            Assert.Equal(prev, counter.PrevLabelCommand.CanExecute(null));
            Assert.Equal(next, counter.NextLabelCommand.CanExecute(null));
        }

        [Fact]
        public void CounterUsesTheNativeDigitsOfTheDefaultUICulture()
        {
            CultureInfo arabic = new CultureInfo("ar-EG");
            // Mono's culture data has Latin native digits only.
            arabic.NumberFormat.NativeDigits = new[] { "\u0660", "\u0661", "\u0662", "\u0663", "\u0664", "\u0665", "\u0666", "\u0667", "\u0668", "\u0669" };
            LabelCounterViewModel counter = new LabelCounterViewModel();
            ServiceLocator.DataService.CurrentDataTable = Table(5);
            ServiceLocator.DataService.CurrentRow = 2;
            try
            {
                CultureInfo.DefaultThreadCurrentUICulture = arabic;
                Assert.Equal("\u0663 of \u0665", counter.LabelCountString);
            }
            finally
            {
                CultureInfo.DefaultThreadCurrentUICulture = null;
            }
        }

        [Fact]
        public void RowChangeOfTheDataServiceRaisesTheCounterChanges()
        {
            LabelCounterViewModel counter = new LabelCounterViewModel();
            ServiceLocator.DataService.CurrentDataTable = Table(5);
            List<string> changes = new List<string>();
            counter.PropertyChanged += (sender, e) => changes.Add(e.PropertyName + "=" + counter.LabelCountString);

            ServiceLocator.DataService.CurrentRow = 1;

            Assert.Contains("CurrentLabelIndex=2 of 5", changes);
            Assert.Contains("LabelCountString=2 of 5", changes);
        }
    }
}
