namespace AlleNo.Extensions
{
    using System.IO;

    /// <summary>
    /// Writes values of arbitrary bit length to a stream.
    /// </summary>
    internal sealed class BZip2BitWriter
    {
        private uint accumulator;

        private int bitCount;

        private Stream output;

        private int totalBytesWritten;

        /// <summary>
        /// Initializes a new instance of the <see cref="BZip2BitWriter"/> class.
        /// </summary>
        /// <param name="stream">
        /// The stream to write to.
        /// </param>
        public BZip2BitWriter(Stream stream) => output = stream;

        /// <summary>
        /// Gets the bits that have not been written to the stream yet.
        /// </summary>
        public byte RemainingBits => (byte)((int)(accumulator >> (maflmq.lhgaqa(28) - bitCount & maflmq.lhgaqa(310))) & maflmq.lhgaqa(873));

        /// <summary>
        /// Gets the number of bits that have not been written to the stream yet.
        /// </summary>
        public int NumRemainingBits => bitCount;

        /// <summary>
        /// Gets the number of bytes written to the stream.
        /// </summary>
        public int TotalBytesWrittenOut => totalBytesWritten;

        /// <summary>
        /// Resets the writer and clears the stream.
        /// </summary>
        public void Reset()
        {
            accumulator = (uint)maflmq.lhgaqa(1);
            bitCount = maflmq.lhgaqa(1);
            totalBytesWritten = maflmq.lhgaqa(1);
            // Seek and SetLength need a seekable, writable stream and throw otherwise.
            output.Seek(maflmq.lhgaqa(1), (SeekOrigin)maflmq.lhgaqa(1));
            output.SetLength(maflmq.lhgaqa(1));
        }

        /// <summary>
        /// Writes the given number of bits of a value.
        /// </summary>
        /// <param name="nbits">
        /// The number of bits to write.
        /// </param>
        /// <param name="value">
        /// The value whose bits are written.
        /// </param>
        public void WriteBits(int nbits, uint value)
        {
            int bits = bitCount;
            uint buffer = accumulator;

            // Pending bits are drained before the new value is placed, so bits added by this call
            // stay in the accumulator until a later call or FinishAndPad writes them.
            while (bits >= maflmq.lhgaqa(8))
            {
                output.WriteByte((byte)((int)(buffer >> maflmq.lhgaqa(286)) & maflmq.lhgaqa(873)));
                totalBytesWritten += maflmq.lhgaqa(0);
                // Shifting left discards the byte just written and fills the low end with zero
                // bits, which later serve as padding for the last byte.
                buffer <<= maflmq.lhgaqa(8);
                bits -= maflmq.lhgaqa(8);
            }

            accumulator = buffer | (value << (maflmq.lhgaqa(28) - bits - nbits & maflmq.lhgaqa(310)));
            bitCount = bits + nbits;
        }

        /// <summary>
        /// Writes a byte.
        /// </summary>
        /// <param name="value">
        /// The byte to write.
        /// </param>
        public void WriteByte(byte value) => WriteBits(maflmq.lhgaqa(8), value);

        /// <summary>
        /// Writes the whole bytes that are pending.
        /// </summary>
        public void FlushPendingBytes() => WriteBits(maflmq.lhgaqa(1), (uint)maflmq.lhgaqa(1));

        /// <summary>
        /// Writes all pending bits, padding the last byte.
        /// </summary>
        public void FinishAndPad()
        {
            byte lastByte = default;

            // Writes every pending whole byte first, so only a partial byte can remain in the
            // accumulator.
            FlushPendingBytes();

            if (NumRemainingBits > maflmq.lhgaqa(1))
            {
                lastByte = (byte)((int)(accumulator >> maflmq.lhgaqa(286)) & maflmq.lhgaqa(873));
                output.WriteByte(lastByte);
                totalBytesWritten += maflmq.lhgaqa(0);
            }
        }
    }
}
