using System;
using System.Security.Permissions;
using System.Security;

namespace AlleNo.Extensions
{
    /// <summary>Event data holding a slice of a byte buffer.</summary>
    internal sealed class ByteBufferEventArgs : EventArgs
    {
        #region --------------- Class Constant and Variable  ---------------

        private readonly byte[] buffer;
        private readonly int offset, count;

        #endregion

        #region --------------- Class Ctor Methods  ---------------

        public ByteBufferEventArgs(byte[] data)
        {
            buffer = data;
            count = data.Length;
            offset = gfviii.cnjjhw(1);
        }

        public ByteBufferEventArgs(byte[] data, int start, int length)
        {
            buffer = data;
            offset = start;
            count = length;
        }

        #endregion

        #region --------------- Class Methods and Property  ---------------

        public int Count
        {
            get { return count; }
        }

        public byte[] ToArray()
        {
            byte[] result = new byte[count];

            Array.Copy(buffer, offset, result, gfviii.cnjjhw(1), count);

            return result;
        }

        public string ToHexString()
        {
            return BitConverter.ToString(buffer, offset, count);
        }
        #endregion
    }

}
