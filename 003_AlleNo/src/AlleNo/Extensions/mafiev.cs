/*
 * Linear walker that accepts an entry only while segments remain after the one it matches. It can
 * also hand the current segment to a callback, with a flag telling whether that segment is the
 * last.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal sealed class mafiev : mafiet
	{
		public mafiev(mafiej pattern) : base(pattern)
		{
		}

		public override void omuvip(Action<mafiel, bool> callback)
		{
			if (this.omuvio())
			{
				throw new InvalidOperationException();
			}
			if (this.gnyqrt.ulhbek)
			{
				return;
			}
			if (this.gnyqrt.ulhbel < this.hlhidl.xxeivb.Count)
			{
				callback(this.hlhidl.xxeivb[this.gnyqrt.ulhbel], this.niicvr());
			}
		}

		public override bool qocnls(mafife entry)
		{
			if (this.omuvio())
			{
				throw new InvalidOperationException();
			}
			if (this.gnyqrt.ulhbek)
			{
				return false;
			}
			if (this.niicvr())
			{
				return false;
			}
			return this.niicvs(entry.Name);
		}
	}
}
