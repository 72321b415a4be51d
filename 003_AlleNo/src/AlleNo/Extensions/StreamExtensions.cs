#nullable enable
namespace AlleNo.Extensions;

internal static class StreamExtensions
{
    /// <summary>
    /// Reads a sequence of bytes, starting at the current <see cref="System.IO.Stream.Position"/> of the <paramref name="instance"/>, into a <paramref name="slice"/>.
    /// </summary>
    /// <param name="instance">The stream to be read.</param>
    /// <param name="slice">The slice into which the data will be written.</param>
    /// <returns>
    /// The total number of bytes that were read into the <paramref name="slice"/>. This might be less than the
    /// length of the <paramref name="slice"/> if that many bytes are not currently available, or zero (0)
    /// if the end of the stream has been reached or <paramref name="slice"/> has a length of zero.
    /// </returns>
    /// <exception cref="System.IO.IOException">If something unexpected happens during the read.</exception>
    public static int ReadInto(this System.IO.Stream instance, qqyrsu<byte> slice)
    {
        // The rented buffer can be larger than the slice, so the read below is limited to the
        // slice length.
        var buffer = qqyrer<byte>.nutuyq.pkafls(slice.anddxh);
        try
        {
            var bytesRead = instance.Read(buffer, 0, slice.anddxh);

            // The unsigned cast catches a negative result as well as one larger than requested,
            // since a negative value becomes a very large unsigned number.
            if ((uint)bytesRead > (uint)slice.anddxh)
            {
                throw new System.IO.IOException(qqytdy.bvtfwe(946715));
            }

            // Only the bytes actually read are copied, so a short read leaves the rest of the
            // slice unchanged.
            var dest = new qqyrsu<byte>(buffer, 0, bytesRead);
            dest.kjjyxc(slice);
            return bytesRead;
        }
        finally
        {
            // The buffer is returned in the finally block so it goes back to the pool even when
            // the read or the length check throws.
            qqyrer<byte>.nutuyq.pkaflt(buffer, false);
        }
    }
}
