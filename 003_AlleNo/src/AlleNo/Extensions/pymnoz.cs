/*
 * Report section whose xpecvy adds nothing to the node it holds.
 */
namespace AlleNo.Extensions
{
	internal sealed class pymnoz : pymnoy
	{
		public pymnoz(pymnqf report)
			: base(report)
		{
		}

		public override void xpecvy()
		{
		}
	}
}
