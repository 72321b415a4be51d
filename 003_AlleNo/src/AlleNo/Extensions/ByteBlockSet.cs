using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Holds byte blocks with an index and count; no check ties Index or Count to the length of
    /// Blocks, so callers must keep them in range themselves.
    /// </summary>
    internal sealed class ByteBlockSet
    {
        private byte[][] blocks;

        private int index;

        private int count;

        public byte[][] Blocks
        {
            get
            {
                return blocks;
            }
            set
            {
                blocks = value;
            }
        }

        public int Index
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
            }
        }

        public int Count
        {
            get
            {
                return count;
            }
            set
            {
                count = value;
            }
        }

        /// <summary>
        /// The array is stored as passed, not copied, so later changes to it show through Blocks.
        /// </summary>
        public ByteBlockSet(byte[][] blocks, int index, int count)
        {
            Blocks = blocks;
            Count = count;
            Index = index;
        }
    }
}
