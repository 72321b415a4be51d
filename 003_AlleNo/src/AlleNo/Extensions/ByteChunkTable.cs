using System;
using System.IO.Compression;
using String = System.String;

namespace AlleNo.Extensions
{
    internal sealed class ByteChunkTable
    {
        public byte[] this[int i]
        {
            get
            {
                if (this.indexMap == null)
                {
                    return this.chunks[i];
                }
                // With a remap, offset is added to i before the lookup, so i = 0 reads the chunk
                // at indexMap[offset]. Without a remap, offset is ignored.
                return this.chunks[this.indexMap[i + this.offset]];
            }
        }

        private byte[][] chunks;

        private int[] indexMap;

        private int offset;
    }
}
