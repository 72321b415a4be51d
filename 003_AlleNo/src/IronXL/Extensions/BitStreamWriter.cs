/*
 * Writes numbers, bytes, strings and packed dates to a stream, holding a partial byte of pending
 * bits in a shared buffer so that values can start at any bit position. Each typed Write first
 * checks bitCount. With no pending bits it writes bytes directly to the stream. With pending bits
 * it hands the value to WriteBitsCore, which merges it into the pending byte and writes out each
 * byte it fills. Flush emits the pending byte, and Dispose flushes before releasing the stream.
 */
using System;
using System.IO;
using System.Text;
namespace IronXL.Extensions
{
    internal sealed class BitStreamWriter : IDisposable
    {
        /// <summary>
        /// Set to null by Dispose, so any write after disposal fails on a null reference.
        /// </summary>
        private Stream stream;
        private Encoding encoding;
        private bool leaveOpen;
        /// <summary>
        /// Scratch space shared by every write; one slot holds the pending partial byte between
        /// calls, and the other slots stage multi-byte values.
        /// </summary>
        private byte[] buffer;
        /// <summary>
        /// Number of bits already held in the pending slot; zero selects the direct byte paths in
        /// the Write overloads.
        /// </summary>
        private int bitCount;

        /// <summary>
        /// Uses UTF8 for strings and passes a computed flag for leaveOpen.
        /// </summary>
        public BitStreamWriter(Stream output)
            : this(output, Encoding.UTF8, yexryu.qobowp(1) != 0)
        {
        }

        /// <summary>
        /// Both arguments are checked before any field is set, so a failed call leaves no
        /// half-built writer.
        /// </summary>
        public BitStreamWriter(Stream output, Encoding encoding, bool leaveOpen)
        {
            if (output == null)
            {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(116250), yexryu.qobowp(2061)));
            }
            if (encoding == null)
            {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(116266), yexryu.qobowp(2062)));
            }
            stream = output;
            this.encoding = encoding;
            buffer = new byte[yexryu.qobowp(26)];
            this.leaveOpen = leaveOpen;
        }

        /// <summary>
        /// Flush runs before the stream reference is dropped, so pending bits reach the stream
        /// before it may be closed. The stream is closed only when leaveOpen is false.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                Flush();
                Stream output = stream;
                stream = null;
                if (output != null && !leaveOpen)
                {
                    output.Close();
                }
            }
            stream = null;
            encoding = null;
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
            Dispose(yexryu.qobowp(0) != 0);
        }

        /// <summary>
        /// Writes the pending byte even if it is not full, then resets the slot and the counter.
        /// </summary>
        public void Flush()
        {
            if (bitCount == 0)
            {
                return;
            }
            stream.WriteByte(buffer[yexryu.qobowp(1)]);
            buffer[yexryu.qobowp(1)] = (byte)yexryu.qobowp(1);
            bitCount = yexryu.qobowp(1);
        }

        public void Write(bool value)
        {
            // A bool becomes one of two values and is sent to WriteBitsCore without the range
            // check in WriteBits.
            WriteBitsCore(value ? yexryu.qobowp(0) : yexryu.qobowp(1), yexryu.qobowp(0));
        }

        public void WriteBits(long value, int count)
        {
            // Counts outside the allowed range throw before any bit is written.
            if (count <= yexryu.qobowp(1) || count > yexryu.qobowp(24))
            {
                throw new ArgumentOutOfRangeException(yexnkv.crgplb(yexryt.qobowp(116173), yexryu.qobowp(2063)));
            }
            WriteBitsCore(value, count);
        }

        /// <summary>
        /// With no pending bits the byte goes straight out; otherwise it is split across the
        /// pending slot and the next byte.
        /// </summary>
        public void Write(byte value)
        {
            if (bitCount == 0)
            {
                stream.WriteByte(value);
                return;
            }
            WriteBitsCore(value, yexryu.qobowp(12));
        }

        public void Write(byte[] value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(116189), yexryu.qobowp(2064)));
            }
            if (bitCount == 0)
            {
                // Direct path: the whole array is written in one stream call.
                stream.Write(value, yexryu.qobowp(1), value.Length);
                return;
            }
            // Pending bits exist, so each byte is merged in turn and the stream's bit alignment is
            // kept.
            for (int i = yexryu.qobowp(1); i < value.Length; i += yexryu.qobowp(0))
            {
                WriteBitsCore(value[i], yexryu.qobowp(12));
            }
        }

        public void Write(short value)
        {
            if (bitCount != 0)
            {
                WriteBitsCore(value, yexryu.qobowp(35));
                return;
            }
            // Each staging slot gets the value shifted right by a different amount, and one stream
            // call writes them out.
            buffer[yexryu.qobowp(3)] = (byte)value;
            buffer[yexryu.qobowp(0)] = (byte)(value >> yexryu.qobowp(12));
            stream.Write(buffer, yexryu.qobowp(0), yexryu.qobowp(3));
        }

        public void Write(int value)
        {
            if (bitCount != 0)
            {
                WriteBitsCore(value, yexryu.qobowp(31));
                return;
            }
            // Same staging pattern as the short overload, with more slots and shifts.
            buffer[yexryu.qobowp(5)] = (byte)value;
            buffer[yexryu.qobowp(4)] = (byte)(value >> yexryu.qobowp(12));
            buffer[yexryu.qobowp(3)] = (byte)(value >> yexryu.qobowp(35));
            buffer[yexryu.qobowp(0)] = (byte)(value >> yexryu.qobowp(730));
            stream.Write(buffer, yexryu.qobowp(0), yexryu.qobowp(5));
        }

        public void Write(long value)
        {
            if (bitCount != 0)
            {
                WriteBitsCore(value, yexryu.qobowp(24));
                return;
            }
            // The staged slots are filled from the value's shifted pieces and written in a single
            // call.
            buffer[yexryu.qobowp(12)] = (byte)value;
            buffer[yexryu.qobowp(8)] = (byte)(value >> yexryu.qobowp(12));
            buffer[yexryu.qobowp(9)] = (byte)(value >> yexryu.qobowp(35));
            buffer[yexryu.qobowp(2)] = (byte)(value >> yexryu.qobowp(730));
            buffer[yexryu.qobowp(5)] = (byte)(value >> yexryu.qobowp(31));
            buffer[yexryu.qobowp(4)] = (byte)(value >> yexryu.qobowp(43));
            buffer[yexryu.qobowp(3)] = (byte)(value >> yexryu.qobowp(32));
            buffer[yexryu.qobowp(0)] = (byte)(value >> yexryu.qobowp(974));
            stream.Write(buffer, yexryu.qobowp(0), yexryu.qobowp(12));
        }

        public void Write(string value)
        {
            // A null string is replaced by a fresh array instead of being encoded. Each byte then
            // goes through Write(byte) after the compact length, so the string follows the current
            // bit alignment.
            byte[] bytes = value == null ? new byte[yexryu.qobowp(1)] : encoding.GetBytes(value);
            WriteCompactUInt32((uint)bytes.Length);
            for (int i = yexryu.qobowp(1); i < bytes.Length; i += yexryu.qobowp(0))
            {
                Write(bytes[i]);
            }
        }

        /// <summary>
        /// Chooses one of three encodings by magnitude. Small values take one byte. Middle values
        /// take two bytes, with a marker ORed into the high byte. Larger values take four bytes,
        /// with a different marker in the first byte, so a reader can tell the form from the first
        /// byte.
        /// </summary>
        public void WriteCompactUInt32(uint value)
        {
            if (value < (uint)yexryu.qobowp(477))
            {
                Write((byte)value);
                return;
            }
            if (value < (uint)yexryu.qobowp(2065))
            {
                Write((byte)(yexryu.qobowp(477) | (int)(value >> yexryu.qobowp(12))));
                Write((byte)((int)value & yexryu.qobowp(479)));
                return;
            }
            Write((byte)((int)(value >> yexryu.qobowp(730)) | yexryu.qobowp(1145)));
            Write((byte)((int)(value >> yexryu.qobowp(35)) & yexryu.qobowp(479)));
            Write((byte)((int)(value >> yexryu.qobowp(12)) & yexryu.qobowp(479)));
            Write((byte)((int)value & yexryu.qobowp(479)));
        }

        public void WriteLengthPrefixed(byte[] value)
        {
            // When the helper reports true, a fixed length is written in place of the array's
            // length and no data follows.
            bool isEmpty = yexnbj.qwjktv(value);
            int length = isEmpty ? yexryu.qobowp(1) : value.Length;
            WriteCompactUInt32((uint)length);
            if (length > yexryu.qobowp(1))
            {
                // Arrays above this length call Flush before their bytes are written.
                if (length > yexryu.qobowp(479))
                {
                    Flush();
                }
                Write(value);
            }
        }

        public void WriteDosDate(DateTime value)
        {
            // The year is shifted by an offset and clamped to both ends of the range, so it fits
            // its bit field in the packed short.
            int year = value.Year - yexryu.qobowp(1643);
            if (year < yexryu.qobowp(1))
            {
                year = yexryu.qobowp(1);
            }
            else if (year > yexryu.qobowp(301))
            {
                year = yexryu.qobowp(301);
            }
            // Day, month and year are ORed into one integer at separate shifts and then truncated
            // to a short.
            int packed = value.Day;
            packed |= year << yexryu.qobowp(29);
            packed |= value.Month << yexryu.qobowp(2);
            Write((short)packed);
        }

        public void WriteDate(DateTime value)
        {
            // The full year goes out as a compact integer, and only day and month are packed into
            // the short.
            WriteCompactUInt32((uint)value.Year);
            int packed = value.Day;
            packed |= value.Month << yexryu.qobowp(2);
            Write((short)packed);
        }

        private void WriteBitsCore(long value, int count)
        {
            // free is the space left in the pending slot.
            int free = yexryu.qobowp(12) - bitCount;
            // The value fits in the slot without filling it: the low count bits are masked and
            // shifted up to sit just below the bits already held.
            if (count < free)
            {
                int mask = yexryu.qobowp(479) >> ((yexryu.qobowp(12) - count) & yexryu.qobowp(474));
                buffer[yexryu.qobowp(1)] |= (byte)((value & mask) << ((free - count) & yexryu.qobowp(299)));
                bitCount += count;
                return;
            }

            int remaining = count - free;
            // Otherwise the top bits of the value fill the rest of the slot.
            buffer[yexryu.qobowp(1)] |= (byte)(value >> (remaining & yexryu.qobowp(299)) & yexryu.qobowp(479) >> (bitCount & yexryu.qobowp(474)));
            bitCount = yexryu.qobowp(1);
            // The value ended exactly at the slot boundary, so the full slot is written and
            // cleared.
            if (remaining == 0)
            {
                stream.WriteByte(buffer[yexryu.qobowp(1)]);
                buffer[yexryu.qobowp(1)] = (byte)yexryu.qobowp(1);
                return;
            }

            int fullBytes = remaining / yexryu.qobowp(12);
            int index;
            // Further whole chunks are taken from the high end of the remaining bits into the
            // following slots. The filled slots are then written together with the completed
            // pending slot.
            for (index = yexryu.qobowp(0); index <= fullBytes; index += yexryu.qobowp(0))
            {
                remaining -= yexryu.qobowp(12);
                buffer[index] = (byte)(value >> (remaining & yexryu.qobowp(299)));
            }
            stream.Write(buffer, yexryu.qobowp(1), index);

            // Any leftover bits are shifted to the top of the pending slot and become the new
            // pending bits.
            bitCount = remaining % yexryu.qobowp(12);
            if (bitCount > yexryu.qobowp(1))
            {
                value = value << ((yexryu.qobowp(12) - bitCount) & yexryu.qobowp(299));
                buffer[yexryu.qobowp(1)] = (byte)value;
            }
            else
            {
                buffer[yexryu.qobowp(1)] = (byte)yexryu.qobowp(1);
            }
        }
    }
}
