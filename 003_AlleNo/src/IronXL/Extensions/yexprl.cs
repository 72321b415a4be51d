/*
 * Holds an array of yexprt blocks that callers take out one at a time, plus a yexpri table that
 * can be attached only once. uwhbdy hands over a block and clears its slot, so each block can be
 * fetched only once. uwhbdz has the attached table gather a chain of blocks and passes this object
 * so the table can pull the blocks from it.
 */
using System;
using System.IO;
using IronXL;

namespace IronXL.Extensions
{
	internal class yexprl : yexprk
	{
		private yexprt[] blocks;

		private yexpri blockTable;

		public yexprl()
		{
			blocks = new yexprt[yexryu.qobowp(1)];
			blockTable = null;
		}

		public virtual void uwhbeb(yexprt[] newBlocks)
		{
			blocks = newBlocks;
		}

		public virtual void uwhbdx(int index)
		{
			// An index outside the array is ignored and does not throw.
			if (index >= yexryu.qobowp(1) && index < blocks.Length)
			{
				blocks[index] = null;
			}
		}

		protected yexprt aaht(int index)
		{
			return blocks[index];
		}

		public virtual yexprt uwhbdy(int index)
		{
			yexprt result = null;
			try
			{
				result = blocks[index];
				// A null slot means the block was already taken by uwhbdy or cleared by uwhbdx.
				if (result == null)
				{
					throw new IOException(yexryt.qobowp(325613) + index + yexryt.qobowp(325605));
				}
				blocks[index] = null;
			}
			catch (IndexOutOfRangeException)
			{
				// An index outside the array is reported as an IOException whose message holds the
				// index and a bound computed from the array length.
				string[] value = new string[yexryu.qobowp(2)];
				value[yexryu.qobowp(1)] = yexryt.qobowp(325622);
				value[yexryu.qobowp(0)] = index.ToString();
				value[yexryu.qobowp(3)] = yexryt.qobowp(325532);
				value[yexryu.qobowp(4)] = (blocks.Length - yexryu.qobowp(0)).ToString();
				value[yexryu.qobowp(5)] = yexryt.qobowp(325541);
				throw new IOException(string.Concat(value));
			}
			return result;
		}

		public virtual yexprt[] uwhbdz(int startBlock, int a)
		{
			// The table must be attached through vxpmcs before any chain is read.
			if (blockTable == null)
			{
				throw new IOException(yexryt.qobowp(325542));
			}
			return blockTable.qgauoh(startBlock, a, this);
		}

		public virtual yexpri vxpmcs
		{
			set
			{
				// A second attach is rejected with an IOException, so the first table stays in
				// use.
				if (blockTable != null)
				{
					throw new IOException(yexryt.qobowp(325478));
				}
				blockTable = value;
			}
		}

		public virtual int uwhbea()
		{
			return blocks.Length;
		}

		/// <summary>
		/// Counts only the slots that still hold a block, while uwhbea counts every slot.
		/// </summary>
		protected int uwhbdx()
		{
			int count = yexryu.qobowp(1);
			for (int i = yexryu.qobowp(1); i < blocks.Length; i += yexryu.qobowp(0))
			{
				if (blocks[i] != null)
				{
					count += yexryu.qobowp(0);
				}
			}
			return count;
		}
	}
}
