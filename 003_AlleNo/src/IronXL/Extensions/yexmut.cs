/*
 * Exception built on yexmuu that always passes a fixed code to its base constructor and carries a
 * sequence of yexmxx items for the handler to inspect.
 */
using System;
using System.Collections.Generic;

namespace IronXL.Extensions
{
	internal sealed class yexmut : yexmuu
	{
		private IEnumerable<yexmxx> items;

		public IEnumerable<yexmxx> hfhcwc
		{
			get { return items; }
		}

		public yexmut(IEnumerable<yexmxx> items) : base((yexmxw)yexryu.qobowp(25))
		{
			if (items == null)
			{
				throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(83129), yexryu.qobowp(1140)));
			}
			// The reference is kept as given and is not enumerated here.
			this.items = items;
		}
	}
}
