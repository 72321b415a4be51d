/*
 * Builds an allocation table as a list of int entries and writes it out through an array of yexprf
 * blocks built from those entries. The parameterless ceesip works out how many blocks of each of
 * the two kinds the table needs for itself. It reserves a chain of entries for each kind through
 * ceesip(int), then calls aahs to rebuild blocks from the entries. pbbhcf writes whatever aahs
 * last built, so aahs must run after the last change to entries.
 */
using System.Collections.Generic;
using System.IO;
using IronXL;

namespace IronXL.Extensions
{
	internal sealed class yexprj : yexprm, yexpsl
	{
		private static int initialCapacity = yexryu.qobowp(477);

		private List<int> entries;

		private yexprf[] blocks;

		private int startBlock = yexryu.qobowp(51);

		private yexpuc bigBlockSize = null;

		public int ovaueu
		{
			get
			{
				return startBlock;
			}
			set
			{
				startBlock = value;
			}
		}

		public int CountBlocks
		{
			get
			{
				return blocks.Length;
			}
		}

		public yexprj(yexpuc blockSize)
		{
			bigBlockSize = blockSize;
			entries = new List<int>(initialCapacity);
			blocks = new yexprf[yexryu.qobowp(1)];
		}

		public int ceesip()
		{
			int xbatBlocks = yexryu.qobowp(1);
			int batBlocks = yexryu.qobowp(1);
			while (true)
			{
				// The table must also describe its own blocks, so both counts feed back into the
				// size; the loop repeats until a pass leaves them unchanged.
				int neededBatBlocks = yexprf.wqmvhd(bigBlockSize, batBlocks + xbatBlocks + entries.Count);
				int neededXbatBlocks = yexprs.fdwudf(bigBlockSize, neededBatBlocks);
				if (batBlocks == neededBatBlocks && xbatBlocks == neededXbatBlocks)
				{
					break;
				}
				batBlocks = neededBatBlocks;
				xbatBlocks = neededXbatBlocks;
			}
			// The first chain's start index is returned; the second chain is reserved only so that
			// its entries exist.
			int result = ceesip(batBlocks);
			ceesip(xbatBlocks);
			aahs();
			return result;
		}

		public int ceesip(int count)
		{
			// The chain starts at the current end of entries, and that index is returned. If count
			// is not above the threshold, nothing is added.
			int start = entries.Count;
			if (count > yexryu.qobowp(1))
			{
				int limit = count - yexryu.qobowp(0);
				int next = start + yexryu.qobowp(0);
				for (int i = yexryu.qobowp(1); i < limit; i += yexryu.qobowp(0))
				{
					// Each added entry holds next, which moves one step forward on each pass so
					// that every entry names the entry after it.
					entries.Add(next);
					next += yexryu.qobowp(0);
				}
				// The chain ends with the same value that startBlock is given at first.
				entries.Add(yexryu.qobowp(51));
			}
			return start;
		}

		internal void aahs()
		{
			blocks = yexprf.wqmvhd(bigBlockSize, entries.ToArray());
		}

		public void pbbhcf(Stream output)
		{
			for (int i = yexryu.qobowp(1); i < blocks.Length; i += yexryu.qobowp(0))
			{
				blocks[i].pbbhcf(output);
			}
		}

		public static void ceesip(yexprf block, yexppq target)
		{
			block.wqmvhd(target);
		}
	}
}
