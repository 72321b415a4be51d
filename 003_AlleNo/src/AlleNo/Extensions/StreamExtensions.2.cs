/*
 * Converts integers to and from little-endian byte arrays and reads and writes them on a Stream,
 * with the least significant byte first. The GetBytes overloads build the arrays that the Write
 * methods pass to Stream.Write or Stream.WriteAsync. On the read side, Read fills a buffer of
 * exact length, and the To* conversions decode that buffer into a value. A value written by
 * WriteInt32 or WriteInt64 reads back unchanged through ReadInt32 or ReadInt64, because both
 * directions use the same byte order.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace AlleNo.Extensions
{
    internal static class StreamExtensions
    {
        /// <summary>
        /// Each shift moves the wanted byte into the low eight bits, and the byte cast keeps only
        /// those bits, so 0x1234 becomes {0x34, 0x12}.
        /// </summary>
        internal static byte[] GetBytes(this UInt16 value)
        {
            return new[]
            {
                (byte) (value >> 0),
                (byte) (value >> 8),
            };
        }

        /// <summary>
        /// The shift on a negative value fills with sign bits, but the byte cast still yields
        /// two's-complement bytes, so -2 becomes {0xFE, 0xFF}.
        /// </summary>
        internal static byte[] GetBytes(this Int16 value)
        {
            return new[]
            {
                (byte) (value >> 0),
                (byte) (value >> 8),
            };
        }

        internal static byte[] GetBytes(this UInt32 value)
        {
            return new[]
            {
                (byte) (value >> 0),
                (byte) (value >> 8),
                (byte) (value >> 16),
                (byte) (value >> 24),
            };
        }

        /// <summary>
        /// WriteInt16 and WriteInt16Async also use this overload and write only its first two
        /// bytes.
        /// </summary>
        internal static byte[] GetBytes(this Int32 value)
        {
            return new[]
            {
                (byte) (value >> 0),
                (byte) (value >> 8),
                (byte) (value >> 16),
                (byte) (value >> 24),
            };
        }

        internal static byte[] GetBytes(this Int64 value)
        {
            return new[]
            {
                (byte) (value >> 0),
                (byte) (value >> 8),
                (byte) (value >> 16),
                (byte) (value >> 24),
                (byte) (value >> 32),
                (byte) (value >> 40),
                (byte) (value >> 48),
                (byte) (value >> 56),
            };
        }

        internal static byte[] GetBytes(this UInt64 value)
        {
            return new[]
            {
                (byte) (value >> 0),
                (byte) (value >> 8),
                (byte) (value >> 16),
                (byte) (value >> 24),
                (byte) (value >> 32),
                (byte) (value >> 40),
                (byte) (value >> 48),
                (byte) (value >> 56),
            };
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static Int64 ToInt64(this byte[] buffer)
        {
            // Each byte is widened to Int64 before shifting, because a shift count of 32 or more
            // on an int would be masked and wrap. Only buffer[0] to buffer[7] are read, and a
            // shorter array throws IndexOutOfRangeException.
            return ((Int64)buffer[0] | ((Int64)buffer[1] << 8) | ((Int64)buffer[2] << 16) | ((Int64)buffer[3] << 24) | ((Int64)buffer[4] << 32) | ((Int64)buffer[5] << 40) | ((Int64)buffer[6] << 48) | ((Int64)buffer[7] << 56));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static UInt64 ToUInt64(this byte[] buffer)
        {
            return ((UInt64)buffer[0] | ((UInt64)buffer[1] << 8) | ((UInt64)buffer[2] << 16) | ((UInt64)buffer[3] << 24) | ((UInt64)buffer[4] << 32) | ((UInt64)buffer[5] << 40) | ((UInt64)buffer[6] << 48) | ((UInt64)buffer[7] << 56));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static Int32 ToInt32(this byte[] buffer)
        {
            // The bytes are promoted to int, and byte 3 lands in the sign bit, so {0x01, 0x00,
            // 0x00, 0x80} gives -2147483647.
            return (buffer[0] | (buffer[1] << 8) | (buffer[2] << 16) | (buffer[3] << 24));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static UInt32 ToUInt32(this byte[] buffer)
        {
            // This depends on the cast keeping the same 32 bits, as it does in the default
            // unchecked context, so the example above yields 0x80000001.
            return (UInt32)buffer.ToInt32();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static Int16 ToInt16(this byte[] buffer)
        {
            // The int result is truncated to 16 bits, so a high byte of 0x80 or more gives a
            // negative Int16.
            return (Int16)(buffer[0] | (buffer[1] << 8));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static UInt16 ToUInt16(this byte[] buffer)
        {
            return (UInt16)buffer.ToInt16();
        }

        internal static byte[] Read(this Stream stream, Int32 length)
        {
            byte[] buffer = new byte[length];
            // Stream.Read may return fewer bytes than requested, so the loop keeps reading at the
            // advancing offset until length bytes have arrived. A length of 0 skips the loop and
            // returns an empty array.
            for (Int32 count = length, offset = 0, readBytes; count > 0; count -= readBytes, offset += readBytes)
            {
                Int32 seek = stream.Read(buffer, offset, count);
                // A return of zero means the stream ended before the buffer was full. The bytes
                // read so far are discarded, and the method throws.
                if (seek == 0)
                {
                    throw new EndOfStreamException();
                }
                readBytes = seek;
            }
            return buffer;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Int32 ReadInt16(this Stream stream)
        {
            // The Int16 is sign-extended into the Int32 result, so the bytes FF FF give -1 rather
            // than 65535.
            return stream.Read(2).ToInt16();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Int32 ReadInt32(this Stream stream)
        {
            return stream.Read(4).ToInt32();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Int64 ReadInt64(this Stream stream)
        {
            return stream.Read(8).ToInt64();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void WriteInt16(this Stream stream, Int32 value)
        {
            // Only the low two bytes of the four-byte encoding are written, and higher bits are
            // dropped. For example, 0x12345 writes 45 23, so ReadInt16 restores only values in the
            // Int16 range.
            stream.Write(value.GetBytes(), 0, 2);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static async Task WriteInt16Async(this Stream stream, Int32 value, CancellationToken cancellationToken)
        {
            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context.
            await stream.WriteAsync(value.GetBytes(), 0, 2, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void WriteUInt16(this Stream stream, UInt16 value)
        {
            stream.Write(value.GetBytes(), 0, 2);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static async Task WriteUInt16Async(this Stream stream, UInt16 value, CancellationToken cancellationToken)
        {
            await stream.WriteAsync(value.GetBytes(), 0, 2, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void WriteInt32(this Stream stream, Int32 value)
        {
            stream.Write(value.GetBytes(), 0, 4);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void WriteUInt32(this Stream stream, UInt32 value)
        {
            stream.Write(value.GetBytes(), 0, 4);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static async Task WriteUInt32Async(this Stream stream, UInt32 value, CancellationToken cancellationToken)
        {
            await stream.WriteAsync(value.GetBytes(), 0, 4, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void WriteInt64(this Stream stream, Int64 value)
        {
            // This writes all eight bytes, which ReadInt64 reads back in the same order.
            stream.Write(value.GetBytes(), 0, 8);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static async Task WriteInt64Async(this Stream stream, Int64 value, CancellationToken cancellationToken)
        {
            await stream.WriteAsync(value.GetBytes(), 0, 8, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void WriteUInt64(this Stream stream, UInt64 value)
        {
            stream.Write(value.GetBytes(), 0, 8);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static async Task WriteUInt64Async(this Stream stream, UInt64 value, CancellationToken cancellationToken)
        {
            // This is the same encoding as WriteUInt64, but the write can be cancelled through the
            // token that is passed to WriteAsync.
            await stream.WriteAsync(value.GetBytes(), 0, 8, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
        }
    }
}
