/*
 * Wraps a yexogo array held by reference, offering count, indexed reads, per-item yexogt via
 * pgfgpb, and range copying.
 */
using IronXL.Extensions;
using System;

namespace IronXL.Extensions
{
	internal sealed class yexogp
	{
		public yexogp(yexogo[] items)
		{
			this.items = items;
		}

		public int Count
		{
			get
			{
				return this.Items.Length;
			}
		}

		public yexogt GetValue(int index)
		{
			return this.Items[index].pgfgpb();
		}

		public yexogo[] Items
		{
			get
			{
				return this.items;
			}
		}

		public yexogo this[int i]
		{
			get
			{
				return this.Items[i];
			}
		}

		public void CopyTo(int sourceIndex, int length, yexogo[] destination)
		{
			// The destination offset comes from yexryu.qobowp(1), not a parameter; Array.Copy
			// throws on out-of-range spans.
			Array.Copy(this.Items, sourceIndex, destination, yexryu.qobowp(1), length);
		}

		private readonly yexogo[] items;
	}
}
