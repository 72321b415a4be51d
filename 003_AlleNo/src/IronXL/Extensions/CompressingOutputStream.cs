/*
 * Compresses bytes written to it and sends the result to a wrapped writable stream, one block at a
 * time. Each Write hands data to the hknzrq compressor, which writes through the hknzrp bit writer
 * into the output. Each time the compressor reports a full block, its mftvmc value is folded into
 * a running combined checksum. WriteTrailer emits closing bytes followed by that checksum. Reading
 * and seeking throw NotSupportedException, and Position reports the uncompressed byte count.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Runtime.CompilerServices;

namespace IronXL.Extensions
{
    internal sealed partial class CompressingOutputStream : Stream
    {
        /// <summary>
        /// Uses the maximum block size and closes the wrapped stream on Close.
        /// </summary>
        public CompressingOutputStream(Stream output) : this(output, CompressionConstants.MaxBlockSize, false)
            {
            }
        public CompressingOutputStream(Stream output, int blockSize) : this(output, blockSize, false)
            {
                
            }
        public CompressingOutputStream(Stream output, bool leaveOpen) : this(output, CompressionConstants.MaxBlockSize, leaveOpen)
            {
            }
        /// <summary>
        /// The block size must lie within MinBlockSize and MaxBlockSize inclusive, otherwise
        /// ArgumentException is thrown before any state is set.
        /// </summary>
        public CompressingOutputStream(Stream output, int blockSize, bool leaveOpen)
        {
            if (blockSize < CompressionConstants.MinBlockSize || blockSize > CompressionConstants.MaxBlockSize)
                throw new ArgumentException(string.Format(@"", blockSize, CompressionConstants.MinBlockSize, CompressionConstants.MaxBlockSize), @"");

            this.output = output;
            if (!this.output.CanWrite)
                throw new ArgumentException(@"", @"");
            // The bit writer must exist before fpvhny runs and before the compressor is built,
            // because the compressor is given it.
            bitWriter = new hknzrp(this.output);
            this.leaveOpen = leaveOpen;
            fpvhny();
            this.blockSize = blockSize;
            compressor = new hknzrq(bitWriter, blockSize);
            combinedCrc = 0;
        }
        public override void Close()
        {
            // A null output means the stream is already closed, so a repeated Close does nothing.
            Stream current = output;
            if (current != null)
            {
                // The stream is captured before fpvhoa runs, so the close below uses this
                // reference whatever fpvhoa does to the output field.
                Stream target   =   output;
                fpvhoa();
                // When leaveOpen is true, the caller keeps ownership of the wrapped stream.
                if (!leaveOpen)
                    target.Close();
            }
        }
        public override void Flush()
        {
            Stream current = output;
            if (current != null)
            {
                // The bit writer's pending data is pushed with dsytjk before the underlying stream
                // is flushed.
                bitWriter.dsytjk();
                output.Flush();
            }
        }
        /// <summary>
        /// Writes six fixed bytes, then the combined checksum, then finishes the bit writer with
        /// dsytjl, in that order.
        /// </summary>
        private void WriteTrailer()
        {
            bitWriter.dsytji((byte)hkocwy.eudxrm(74));
            bitWriter.dsytji((byte)hkocwy.eudxrm(258));
            bitWriter.dsytji((byte)hkocwy.eudxrm(195));
            bitWriter.dsytji((byte)hkocwy.eudxrm(121));
            bitWriter.dsytji((byte)hkocwy.eudxrm(161));
            bitWriter.dsytji((byte)hkocwy.eudxrm(1637));
            bitWriter.dsytjj(combinedCrc);
            bitWriter.dsytjl();
        }
        public int BlockSize
        {
            get
            {
                return blockSize;
            }
        }
        public override void Write(byte[] buffer, int offset, int count)
        {
            if (offset < 0)
                throw new IndexOutOfRangeException(string.Format(@"", offset));
            
            if (count < 0)
                throw new IndexOutOfRangeException(string.Format(@"", count));

            if (offset + count > buffer.Length)
                throw new IndexOutOfRangeException(string.Format(@"", offset, count, buffer.Length));

            if (output == null)
                throw new IOException(@"");

            // With count zero, the method returns without touching the compressor or the checksum.
            if (count == 0)
                return;
            
            int written   =   0;
            int remaining  =   count;
            while (remaining >   0)
            {
                // pixubp returns how many bytes it accepted, which is fewer than requested when
                // the current block fills.
                int filled  =   compressor.pixubp(buffer, offset, remaining);
                
                // A short fill means the block is complete. pixubs finishes it and its checksum is
                // merged, then offset moves past the consumed bytes. For example, with count 10
                // and 4 accepted, the loop continues with offset+4 and 6 remaining.
                if (filled  !=   remaining)
                {
                    compressor.pixubs();
                    // Rotates left by one bit before the XOR. For example, 0x80000001 becomes
                    // 0x00000003.
                    combinedCrc  =   (combinedCrc << 0x01) | (combinedCrc >> 0x1f);
                    combinedCrc    ^=  compressor.mftvmc;
                    offset  =   offset + filled;
                }

                remaining    =   remaining - filled;
                written  +=  filled;
            }
            totalBytesWritten  +=  written;
        }

        #region ::Fields::
        private int blockSize;
        private bool leaveOpen;
        private hknzrq compressor;
        /// <summary>
        /// A running value built from each finished block's mftvmc, written by WriteTrailer.
        /// </summary>
        private uint combinedCrc;
        private Stream output;
        private hknzrp bitWriter;
        /// <summary>
        /// Counts uncompressed input bytes and is exposed through Position.
        /// </summary>
        private int totalBytesWritten;

        [Flags]
        private enum TraceFlags : uint
        {
            None =   0,
            Primary =   1,
            Secondary =   2,
            All =   uint.MaxValue
        }
        private TraceFlags traceMask   =  (TraceFlags)hkocwy.eudxrm(4);

        #region ::Stream Unsupported Members::
        public override bool CanRead
        {
            get { return false; }
        }
        public override bool CanSeek
        {
            get { return false; }
        }
        public override bool CanWrite
        {
            get
            {
                // Throws ObjectDisposedException when output is null.
                if (output == null)
                    throw new ObjectDisposedException(@"");
                return output.CanWrite;
            }
        }
        public override long Length
        {
            get { throw new NotSupportedException(); }
        }
        public override long Position
        {
            get { return totalBytesWritten; }
            set { throw new NotSupportedException(); }
        }
        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }
        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }
        public override int Read(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }
        #endregion


        #region ::Debug Message::
        /// <summary>
        /// The Conditional attribute removes calls unless the Trace symbol is defined. Output
        /// appears only when a flag overlaps traceMask, and the console colour is derived from the
        /// thread's hash code.
        /// </summary>
        [Conditional("Trace")]
        private void Trace(TraceFlags flags, string format, params object[] args)
        {
            if ((flags & traceMask) == TraceFlags.None) return;
            int threadId = Thread.CurrentThread.GetHashCode();
            Console.ForegroundColor = (ConsoleColor)(threadId % hkocwy.eudxrm(11) + hkocwy.eudxrm(26));
            Console.Write(@"", threadId);
            Console.WriteLine(format, args);
            Console.ResetColor();
        }
        #endregion          
        #endregion         
    }
}
