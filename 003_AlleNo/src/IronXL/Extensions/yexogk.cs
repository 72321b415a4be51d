/*
 * Holds a target node with a public flag beside it.
 */
namespace IronXL.Extensions
{
	internal sealed class yexogk : yexogo
	{
		public bool tnjqda;

		private yexogo target;

		public yexogo tmqhtx()
		{
			return target;
		}

		public void tmqhtx(yexogo value)
		{
			target = value;
		}
	}
}
