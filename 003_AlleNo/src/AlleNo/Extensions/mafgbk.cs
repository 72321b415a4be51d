/*
 * Resolves an index to a byte block, going through indexMap when one is set.
 */
namespace AlleNo.Extensions
{
	internal sealed class mafgbk
	{
		private byte[][] blocks;

		private int[] indexMap;

		private int offset;

		public byte[] this[int i]
		{
			get
			{
				if (indexMap != null)
				{
					// Example: with offset 2, index 1 returns blocks[indexMap[3]].
					return blocks[indexMap[i + offset]];
				}
				return blocks[i];
			}
		}
	}
}
