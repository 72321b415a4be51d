/*
 * Returns stored byte chunks by position, either directly or through an index map shifted by
 * indexOffset.
 */
namespace AlleNo.Extensions
{
    internal sealed class qqyoha
    {
        private byte[][] chunks;

        private int[] indexMap;

        private int indexOffset;

        public byte[] this[int i]
        {
            get
            {
                if (indexMap == null)
                {
                    return chunks[i];
                }
                // With a map, i=2 and indexOffset=3 read chunks[indexMap[5]].
                return chunks[indexMap[i + indexOffset]];
            }
        }
    }
}
