/*
 * Sealed collector that passes its report node to the base constructor and adds no members of its
 * own.
 */
namespace AlleNo.Extensions
{
	internal sealed class OsInformationCollector : ReportCollector
	{
		public OsInformationCollector(ReportNode node) : base(node)
		{
		}
	}
}
