/*
 * Wraps a slice of a byte array, given by offset and count, as event data that can be copied out
 * or shown as hex.
 */
using System;

namespace IronXL.Extensions
{
    /// <exclude />
    internal sealed class BytesEventArgs : EventArgs
    {
        /// <summary>
        /// The array is stored by reference, not copied, so the slice reflects changes to the
        /// caller's array until ToArray is called.
        /// </summary>
        private readonly byte[] buffer;
        private readonly int offset;
        private readonly int count;
        /// <exclude />
        public int Count => count;
        #region ctors
        /// <exclude />
        public BytesEventArgs(byte[] data)
        {
            // The whole-array constructor leaves offset at 0, so the slice covers every byte.
            buffer = data;
            count = data.Length;
        }

        /// <exclude />
        public BytesEventArgs(byte[] data, int start, int length)
        {
            buffer = data;
            offset = start;
            count = length;
        }
        #endregion
        /// <exclude />
        public byte[] ToArray()
        {
            byte[] array = new byte[count];
            Array.Copy(buffer, offset, array, 0, count);
            return array;
        }

        /// <exclude />
        public string ToHexString()
        {
            // Formats as hyphen-separated hex pairs, for example bytes 0x0A and 0xFF give "0A-FF".
            return BitConverter.ToString(buffer, offset, count);
        }
    }
}
