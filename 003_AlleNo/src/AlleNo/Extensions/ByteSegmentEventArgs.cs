using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Event data for a slice of a byte array; the array is held by reference, so later writes to
    /// it show through.
    /// </summary>
    internal sealed class ByteSegmentEventArgs : EventArgs
    {
        readonly byte[] buffer;
        readonly int offset;
        readonly int count;

        public int Count
        {
            get
            {
                return count;
            }
        }

        /// <summary>
        /// Whole-array constructor: count is the full length, so data must not be null.
        /// </summary>
        public ByteSegmentEventArgs(byte[] data) : base()
        {
            buffer = data;
            offset = pymsha.mckicj(1);
            count = data.Length;
        }

        /// <summary>
        /// Start and length are not checked here; an out-of-range slice only fails later in ToArray
        /// or ToHexString.
        /// </summary>
        public ByteSegmentEventArgs(byte[] data, int start, int length) : base()
        {
            buffer = data;
            offset = start;
            count = length;
        }

        /// <summary>
        /// Returns a fresh copy of just the slice, so callers may change it without touching the
        /// shared buffer.
        /// </summary>
        public byte[] ToArray()
        {
            var result = new byte[count];
            System.Array.Copy(buffer, offset, result, pymsha.mckicj(1), count);
            return result;
        }

        public string ToHexString()
        {
            // BitConverter writes dash-separated hex pairs, e.g. bytes 10 and 255 give "0A-FF".
            return BitConverter.ToString(buffer, offset, count);
        }
    }
}
