/*
 * Wraps tnjqcz in a one-item list and asks the store tnjqcy to link it to the store's current
 * cell, caching the link after the first call.
 */
namespace IronXL.Extensions
{
	internal sealed class yexogh : yexogo
	{
		private yexogb cachedLink;

		public yexodx tnjqcx;

		public yexogs tnjqcy;

		public yexogo tnjqcz;

		public yexogb bhahqu(yexohw context)
		{
			yexocx cell = tnjqcy.fvevfi();
			// The cell check runs before the cache check, so a missing cell still throws after a
			// link has been cached.
			if (cell == null)
			{
				throw yexnzx.ubsosf();
			}
			if (cachedLink == null)
			{
				yexogo item = bhahqu();
				yexogo[] list = new yexogo[yexryu.qobowp(0)];
				list[yexryu.qobowp(1)] = item;
				yexogp items = tnjqcx.cebqnv(yexryu.qobowp(0), list);
				cachedLink = tnjqcy.fvevev(cell, items);
			}
			return cachedLink;
		}

		public yexogo bhahqu()
		{
			return tnjqcz;
		}

		public void bhahqu(yexogo value)
		{
			tnjqcz = value;
		}
	}
}
