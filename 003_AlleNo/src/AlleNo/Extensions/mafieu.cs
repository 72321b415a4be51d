/*
 * Linear walker whose qocnls for a mafife entry is true only when the frame has not failed and the
 * entry matches the last segment.
 */
namespace AlleNo.Extensions
{
	internal sealed class mafieu : mafiet
	{
		public mafieu(mafiej pattern) : base(pattern)
		{
		}

		public override bool qocnls(mafife entry)
		{
			if (this.omuvio())
			{
				throw new System.InvalidOperationException();
			}
			if (this.gnyqrt.ulhbek)
			{
				return false;
			}
			if (this.niicvr())
			{
				return this.niicvs(entry.Name);
			}
			return false;
		}
	}
}
