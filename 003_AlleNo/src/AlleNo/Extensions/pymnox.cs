/*
 * Writes application details into the report node it was given: the name and version from the
 * licensing environment service when that service is present, then the debugger state and a
 * description of the current process built by pymnqy.rucosd.
 */
using System.Diagnostics;
using Babel.Licensing;

namespace AlleNo.Extensions
{
	internal sealed class pymnox : pymnoy
	{
		private EnvironmentReportOptions reportOptions;

		public pymnox(pymnqf report, EnvironmentReportOptions options)
			: base(report)
		{
			reportOptions = options;
		}

		public override void xpecvy()
		{
			Process process = null;
			// The as cast gives null when the service is missing or has another type, and then
			// only the two entries after the if block are written.
			IEnvironmentInformation environmentInformation = LicenseServices.Current.GetService(typeof(IEnvironmentInformation)) as IEnvironmentInformation;
			if (environmentInformation != null)
			{
				pymnqf node = whqvqd;
				node.fgtwqi(pymoah.vflain(pymsgz.mckicg(119540), pymsha.mckicj(747)), environmentInformation.ApplicationName);
				pymnqf node2 = whqvqd;
				node2.fgtwqi(pymoah.vflain(pymsgz.mckicg(119490), pymsha.mckicj(1416)), environmentInformation.ApplicationVersion);
			}
			whqvqd.fgtwqg(pymoah.vflain(pymsgz.mckicg(119433), pymsha.mckicj(1417)), Debugger.IsAttached);
			process = Process.GetCurrentProcess();
			// reportOptions is used without a null check; pymnpb creates this class only after it
			// has returned early on null options.
			whqvqd.fgtwqg(pymoah.vflain(pymsgz.mckicg(119632), pymsha.mckicj(1418)), pymnqy.rucosd(process, reportOptions.CollectLoadeModules));
		}
	}
}
