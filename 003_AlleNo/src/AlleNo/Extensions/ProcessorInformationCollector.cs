/*
 * Sealed collector that passes its report node to the base constructor and adds no members of its
 * own.
 */
namespace AlleNo.Extensions
{
	internal sealed class ProcessorInformationCollector : ReportCollector
	{
		public ProcessorInformationCollector(ReportNode node) : base(node)
		{
		}
	}
}
