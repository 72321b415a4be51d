/*
 * Sealed collector whose Collect override has an empty body, so calling it gathers nothing.
 */
namespace AlleNo.Extensions
{
	internal sealed class NetworkInformationCollector : ReportCollector
	{
		public NetworkInformationCollector(ReportNode node) : base(node)
		{
		}
		public override void Collect()
		{
		}
	}
}
