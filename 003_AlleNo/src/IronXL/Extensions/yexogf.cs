/*
 * Holds either a node or a cell reference. hfkbth reports whether a node is set, and hfkbtg
 * reports a reference only when no node is set.
 */
namespace IronXL.Extensions
{
	internal sealed class yexogf : yexogo
	{
		public yexoaj tnjqcs;

		public yexogp tnjqct;

		private yexogo node;

		private yexocy reference;

		public bool hfkbtg()
		{
			if (node == null)
			{
				return reference != null;
			}
			return yexryu.qobowp(0) != 0;
		}

		public bool hfkbth()
		{
			return node != null;
		}

		public yexogo zuh()
		{
			return node;
		}

		public void hfkbtg(yexogo value)
		{
			node = value;
		}

		public yexocy zui()
		{
			return reference;
		}

		public void hfkbtg(yexocy value)
		{
			reference = value;
		}
	}
}
