/*
 * Fills a span from a stream by reading into a pooled byte array with the array-based Read
 * overload, then copying into the caller's span.
 */
using System;
using System.Buffers;
using System.IO;

namespace AlleNo.Extensions
{
    internal static class StreamUtilityExtensions
    {
        public static int ReliableRead(this Stream stream, Span<byte> buffer)
        {
            var array = ArrayPool<byte>.Shared.Rent(buffer.Length);

            try
            {
                // Asks for at most buffer.Length bytes, although the rented array may be larger.
                int bytesRead = stream.Read(array, 0, buffer.Length);

                // The unsigned cast also rejects a negative count.
                if ((uint)bytesRead > (uint)buffer.Length)
                {
                    throw new IOException("CannotReadFromStream");
                }

                Span<byte> freshlyReadData = new Span<byte>(array, start: 0, bytesRead);

                freshlyReadData.CopyTo(buffer);

                return bytesRead;
            }
            finally
            {
                // Runs in finally so the array goes back to the pool even when Read throws.
                ArrayPool<byte>.Shared.Return(array);
            }
        }
    }
}
