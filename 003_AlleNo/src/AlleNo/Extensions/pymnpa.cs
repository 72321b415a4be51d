/*
 * Report section with an empty xpecvy; its constructor only stores the node.
 */
namespace AlleNo.Extensions
{
	internal sealed class pymnpa : pymnoy
	{
		public pymnpa(pymnqf report)
			: base(report)
		{
		}

		public override void xpecvy()
		{
		}
	}
}
