/*
 * Reads a yexqgn start record and any following yexpxp records of one kind, then writes the base
 * class output, the start record and the children in that order; no closing record is read or
 * written.
 */
using System.Collections.Generic;

namespace IronXL.Extensions
{
	internal sealed class yexqik : yexqhu
	{
		public yexqik(yexqja reader, yexqhu parent) : base(yexryt.qobowp(338110), parent)
		{
			this.startElement = (yexqgn)reader.aaph();
			if (reader.nnthjx() == yexryu.qobowp(3976))
			{
				while (reader.nnthjx() == yexryu.qobowp(3976))
				{
					this.children.Add((yexpxp)reader.aaph());
				}
			}
		}

		public override void yfptvl(yexqhl writer)
		{
			base.vketnb(writer);
			writer.xqnwkc(this.startElement);
			using (List<yexpxp>.Enumerator enumerator = this.children.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					yexpxp item = enumerator.Current;
					writer.xqnwkc(item);
				}
			}
		}

		private yexqgn startElement;

		private List<yexpxp> children = new List<yexpxp>();
	}
}
