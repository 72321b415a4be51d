using System;
using System.IO;

namespace AlleNo.Extensions
{
    internal static class StreamCompression
    {
        /// <summary>
        /// Stream to Stream Inflater
        /// </summary>
        /// <param name="input">Input stream to Inflate</param>
        /// <param name="result">Output stream as result</param>
        /// <param name="isStreamOwner">Whether the output stream is disposed afterwards</param>
        /// <exception cref="ArgumentNullException">input is null</exception>
        /// <exception cref="ArgumentNullException">result is null</exception>
        public static void Inflate(Stream input, Stream result, bool isStreamOwner)
        {
            if (input == null)
                throw new ArgumentNullException(pymsgz.mckicg(456549));

            if (result == null)
                throw new ArgumentNullException(pymsgz.mckicg(456542));

            try
            {
                // The owner flag is set on the inflater before copying, so whether it closes input
                // follows that flag.
                using (pymoko InflaterInputStream = new pymoko(input))
                {
                    InflaterInputStream.rllaex = isStreamOwner;
                    pymokg.mrywhc(InflaterInputStream, result, new byte[pymsha.mckicj(911)]);
                }
            }
            finally
            {
                // Runs even when inflating fails, so an owned result is always disposed and cannot
                // be read afterwards by the caller.
                if (isStreamOwner)
                    result.Dispose();
            }
        }


        /// <summary>
        /// Stream to Stream Deflater
        /// </summary>
        /// <param name="input">Input stream to Deflate</param>
        /// <param name="result">Output stream as result</param>
        /// <param name="isStreamOwner">Whether the input stream is disposed afterwards</param>
        /// <param name="compressionLevel">Required compression level</param>
        /// <exception cref="ArgumentNullException">input is null</exception>
        /// <exception cref="ArgumentNullException">result is null</exception>
        public static void Deflate(Stream input, Stream result, bool isStreamOwner, int compressionLevel)
        {
            if (input == null)
                throw new ArgumentNullException(pymsgz.mckicg(456520));

            if (result == null)
                throw new ArgumentNullException(pymsgz.mckicg(456513));

            try
            {
                // The compressor wraps result; the owner flag is set on it before any data is
                // copied.
                using (var tut = new pymokp(result, compressionLevel))
                {
                    tut.cjqevv = isStreamOwner;
                    pymokg.mrywhc(input, tut, new byte[pymsha.mckicj(911)]);
                }
            }
            finally
            {
                // Unlike Inflate, the owner flag disposes input here, including when compression
                // throws.
                if (isStreamOwner)
                    input.Dispose();
            }
        }
    }
}
