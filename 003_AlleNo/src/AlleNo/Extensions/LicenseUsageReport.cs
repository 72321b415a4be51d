/*
 * Fills the shared payload with the application name and version when an environment-information
 * service is registered. It also records whether a debugger is attached and data on the current
 * process's loaded modules, as the options direct.
 */
using System.Diagnostics;
using Babel.Licensing;

namespace AlleNo.Extensions
{
    internal sealed class LicenseUsageReport : EnvironmentReport
    {
        private EnvironmentReportOptions m_options;

        public LicenseUsageReport(PayloadData data, EnvironmentReportOptions options)
            : base(data)
        {
            m_options = options;
        }

        public override void Generate()
        {
            Process current = null;
            var info = LicenseServices.Current.GetService(typeof(IEnvironmentInformation)) as IEnvironmentInformation;

            // When no IEnvironmentInformation service is registered, the application fields are
            // simply left out.
            if (info != null)
            {
                SourceData.AddData("Application", info.ApplicationName);
                SourceData.AddData("ApplicationVersion", info.ApplicationVersion);
            }

            SourceData.AddData("DebuggerAttached", Debugger.IsAttached);

            current = Process.GetCurrentProcess();
            SourceData.AddData("LoadedModules", ReportDataHelper.CreateModulesData(current, m_options.CollectLoadeModules));
        }
    }
}
