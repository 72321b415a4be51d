/*
 * Sealed collector that keeps the licensing report options it was built with, next to a system
 * information reference.
 */
namespace AlleNo.Extensions
{
	internal sealed class SystemReportCollector : ReportCollector
	{
		private Babel.Licensing.SystemReportOptions options;
		private Babel.Licensing.ISystemInformation systemInformation;
		/// <summary>
		/// The node goes to the base constructor, and the options are kept in a field.
		/// </summary>
		public SystemReportCollector(ReportNode node, Babel.Licensing.SystemReportOptions reportOptions) : base(node)
		{
			options = reportOptions;
		}
	}
}
