/*
 * Reads either a primary or a secondary record, then yexpxp records of one kind; writing emits the
 * base output first, then those records.
 */
using System.Collections.Generic;

namespace IronXL.Extensions
{
	internal sealed class yexqim : yexqhu
	{
		public yexqim(yexqja reader, yexqhu parent) : base(yexryt.qobowp(337996), parent)
		{
			// Only the qobowp(4013) kind selects primary, and any other next record is consumed as
			// secondary.
			if (reader.nnthjx() == yexryu.qobowp(4013))
			{
				this.primary = (yexqgr)reader.aaph();
			}
			else
			{
				this.secondary = (yexqfz)reader.aaph();
			}
			while (reader.nnthjx() == yexryu.qobowp(3883))
			{
				this.children.Add((yexpxp)reader.aaph());
			}
		}

		public override void yfptvl(yexqhl writer)
		{
			base.vketnb(writer);
			if (this.primary != null)
			{
				writer.xqnwkc(this.primary);
			}
			if (this.secondary != null)
			{
				writer.xqnwkc(this.secondary);
			}
			foreach (yexpxp item in this.children)
			{
				writer.xqnwkc(item);
			}
		}

		private yexqgr primary;

		private yexqfz secondary;

		private List<yexpxp> children = new List<yexpxp>();
	}
}
