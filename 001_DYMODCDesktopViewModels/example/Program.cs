using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Globalization;
using System.Text;
using DYMO.CrossPlatform.Services;
using DYMO.CrossPlatform.Services.ServiceImplementations.LabelApplicationService;
using DYMO.DCDesktop.ViewModels;

namespace LabelCounterExample
{
    [Export(typeof(ILabelApplication))]
    public class AddressLabels : ILabelApplication
    {
    }

    [Export(typeof(ILabelApplication))]
    public class NameBadges : ILabelApplication
    {
    }

    // Example: the label counter following the data service, and the label application list.
    internal static class Program
    {
        private static void Main()
        {
            Console.OutputEncoding = new UTF8Encoding(false);

            LabelCounterViewModel counter = new LabelCounterViewModel();
            Show("no table", counter);

            LabelAPI.DataTable table = new LabelAPI.DataTable();
            table.Columns.Add("Name");
            foreach (string name in new[] { "Anna", "Ben", "Carla", "David", "Eva" })
                table.Rows.Add(name);
            ServiceLocator.DataService.CurrentDataTable = table;
            Show("5 rows loaded", counter);

            counter.NextLabelCommand.Execute(null);
            counter.NextLabelCommand.Execute(null);
            Show("next twice", counter);

            counter.NextLabelCommand.Execute(null);
            counter.NextLabelCommand.Execute(null);
            counter.NextLabelCommand.Execute(null);
            Show("next three times more", counter);

            CultureInfo arabic = new CultureInfo("ar-EG");
            Console.WriteLine("ar-EG native digits as Mono gives them: " + string.Join("", arabic.NumberFormat.NativeDigits));
            CultureInfo.DefaultThreadCurrentUICulture = arabic;
            Show("UI culture ar-EG", counter);
            // Mono's culture data has Latin native digits only; the Arabic-Indic ones are set here.
            arabic.NumberFormat.NativeDigits = new[] { "\u0660", "\u0661", "\u0662", "\u0663", "\u0664", "\u0665", "\u0666", "\u0667", "\u0668", "\u0669" };
            Show("ar-EG with Arabic-Indic digits", counter);
            CultureInfo.DefaultThreadCurrentUICulture = null;

            for (int i = 0; i < 4; i++)
                counter.PrevLabelCommand.Execute(null);
            Show("previous four times", counter);

            LabelApplicationViewModel applications = new LabelApplicationViewModel();
            applications.PropertyChanged += (sender, e) => Console.WriteLine("  notice: " + e.PropertyName);
            ShowApplications("label applications in the program folder", applications);
            ServiceLocator.LabelApplicationService.Catalog.Catalogs.Add(new AssemblyCatalog(typeof(Program).Assembly));
            ShowApplications("after adding this program's label applications", applications);
            applications.CurrentLabelApplication = applications.LabelApplications[1];
            ShowApplications("after choosing the second", applications);
        }

        private static void Show(string step, LabelCounterViewModel counter)
        {
            Console.WriteLine("{0,-32} \"{1}\"  previous: {2}  next: {3}", step + ":", counter.LabelCountString,
                counter.PrevLabelCommand.CanExecute(null) ? "enabled" : "disabled", counter.NextLabelCommand.CanExecute(null) ? "enabled" : "disabled");
        }

        private static void ShowApplications(string step, LabelApplicationViewModel applications)
        {
            Console.WriteLine(step + ":");
            if (applications.LabelApplications.Count == 0)
                Console.WriteLine("  (none)");
            foreach (Lazy<ILabelApplication, ILabelApplicationCapabilities> application in applications.LabelApplications)
                Console.WriteLine("  " + application.Value.GetType().Name + (application == applications.CurrentLabelApplication ? " (current)" : ""));
        }
    }
}
