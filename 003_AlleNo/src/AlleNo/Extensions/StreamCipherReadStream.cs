/*
 * Wraps a readable stream in a CryptoStream subclass that decrypts through a qqyowu transform
 * while keeping its own input and output buffers. Read first hands out any decrypted bytes left in
 * the output buffer. While an input buffer exists, it then asks fhiqjf for more. TransformInto
 * transforms one block from the input buffer. A block that fits goes straight into the caller's
 * array; otherwise the part that fits is returned and the rest is kept for the next Read. Only
 * read mode is supported.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
namespace AlleNo.Extensions
{
    internal sealed partial class StreamCipherReadStream : CryptoStream
    {
        public const int ReservedLength = 10;
        private const int ReservedBlock = 16;
        private const int ReservedLimit = 26;
        private Stream baseStream;
        private qqyowu transform;

        /// <summary>
        /// inputPosition marks the next untransformed byte in inputBuffer, and TransformInto
        /// advances it by each block it transforms.
        /// </summary>
        private byte[] inputBuffer;
        private int inputPosition;
        private int inputLength;
        /// <summary>
        /// Holds decrypted bytes that did not fit the caller's array. outputPosition is the next
        /// byte to hand out and outputLength is the end of valid data; TransformInto sets both.
        /// </summary>
        private byte[] outputBuffer;
        private int outputLength;
        private int outputPosition;

        public StreamCipherReadStream(Stream stream, qqyowu transform,
                      CryptoStreamMode mode) : base(stream, transform, mode)
        {
            baseStream = stream;
            this.transform = transform;
            inputBuffer = new byte[qqytdz.bvtfwh(1013)];

            // The mode check runs after the base constructor, so the base CryptoStream already
            // exists when a non-read mode throws.
            if (mode != CryptoStreamMode.Read)
            {
                throw new Exception(qqytdy.bvtfwe(491589));
            }
        }

        private bool HasBufferedOutput
        {
            get
            {
                if (outputBuffer != null)
                {
                    return (outputPosition < outputLength);
                }

                return (qqytdz.bvtfwh(1) != 0);
            }
        }


        public override int Read(byte[] buffer, int offset, int count)
        {
            // A zero-byte read returns at once without touching any buffer.
            if (count == 0)
            {
                return qqytdz.bvtfwh(1);
            }

            var read = qqytdz.bvtfwh(1);
            if (HasBufferedOutput)
            {
                read = ReadBuffered(buffer, offset, count);
                // If the buffered bytes cover the whole request, nothing new is read. Otherwise
                // offset and count move past what was copied. Example: count 10 with 4 bytes
                // buffered copies 4, then asks for 6 more at offset+4.
                if (read == count)
                {
                    return read;
                }

                offset += read;
                count -= read;
            }

            if (inputBuffer != null)
            {
                read += fhiqjf(buffer, offset, count);
            }

            return read;
        }

        public override Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
        {
            // Runs synchronously and wraps the result in a completed task; the cancellation token
            // is never checked.
            return (Task.FromResult(Read(buffer, offset, count)));
        }


        private int ReadBuffered(byte[] destination, int offset, int count)
        {
            // Copies no more than what remains in the output buffer. Example: a request for 10
            // with 3 bytes left returns 3.
            var available = Math.Min(count, outputLength - outputPosition);
            Array.Copy(outputBuffer, outputPosition, destination, offset, available);

            outputPosition += available;
            return available;
        }

        private int TransformInto(byte[] destination, int offset, int count, int blockLength)
        {
            // A block longer than the caller asked for must go through the output buffer, while a
            // block that fits is transformed straight into the destination.
            var buffered = (blockLength > count);
            switch (buffered)
            {
                case true:
                    if (outputBuffer == null)
                    {
                        outputBuffer = new byte[qqytdz.bvtfwh(30)];
                    }

                    break;
            }

            var target = (buffered ? outputBuffer : destination);
            var targetOffset = (buffered ? qqytdz.bvtfwh(1) : offset);
            transform.TransformBlock(inputBuffer, inputPosition, blockLength, target, targetOffset);
            inputPosition += blockLength;
            if (!buffered)
            {
                return blockLength;
            }

            // Example: blockLength 16 with count 10 transforms 16 bytes into the output buffer and
            // copies 10 of them out. It then sets outputPosition to 10 and outputLength to 16, so
            // the next Read returns the remaining 6.
            Array.Copy(outputBuffer, qqytdz.bvtfwh(1), destination, offset, count);
            outputPosition = count;
            outputLength = blockLength;
            return count;
        }
    }
}
