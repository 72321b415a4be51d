/*
 * Reads big-endian values from a stream bit by bit, so a field can start in the middle of a byte.
 * Each typed read first calls AdjustBuffer, which pulls just enough whole bytes into a small
 * buffer. When the reader sits on a byte boundary, the value is built straight from the buffer.
 * Otherwise ReadVariable extracts it most-significant bit first through ReadMask. The buffer and
 * mask are shared state: mask counts the bits already used from buffer[0], and a partly read byte
 * is kept in buffer[0] between calls, so AdjustBuffer must always run before ReadVariable.
 */
using System;
using System.IO;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Special use BinaryReader extension for reading bit-packed, big-endian data from streams into .NET
    /// </summary>
    internal sealed class BinaryReaderUniv : IDisposable
    {
        private Stream stm;
        private Encoding encoding;
        private bool leaveOpen;
        /// <summary>
        /// Holds the bytes fetched for the current read: buffer[0] is the current byte and the rest
        /// follow in stream order.
        /// </summary>
        private byte[] buffer;
        /// <summary>
        /// Number of high-order bits of buffer[0] already consumed, from 0 to 7; 0 means the reader
        /// is on a byte boundary and the next read fetches a fresh byte.
        /// </summary>
        private int mask;
        public Stream BaseStream { get { return stm; } }

        /// <summary>
        /// New reader
        /// </summary>
        /// <param name="s">Stream to read from</param>
        public BinaryReaderUniv(Stream s) : this(s, System.Text.Encoding.UTF8, false) { }
        /// <summary>
        /// New reader
        /// </summary>
        /// <param name="s">Stream to read from</param>
        /// <param name="encoding">Encoding used for strings</param>
        /// <param name="leaveOpen">True to leave the stream open when the reader is disposed</param>
        public BinaryReaderUniv(Stream s, Encoding encoding, bool leaveOpen)
        {
            if (s == null)
            {
                throw new ArgumentNullException("s");
            }
            if (encoding == null)
            {
                throw new ArgumentNullException("encoding");
            }
            this.stm = s;
            this.encoding = encoding;
            this.leaveOpen = leaveOpen;
            // Twenty bytes is more than any read needs: a 64-bit read starting mid-byte uses
            // buffer[0] plus at most eight more bytes.
            this.buffer = new byte[20];
            this.mask = 0;
        }

        /// <summary>
        /// Disposes stream
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
            this.Dispose(true);
        }

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (stm != null && !this.leaveOpen)
                {
                    stm.Close();
                }
            }
            // With the stream field cleared, the reader cannot reach the stream again after
            // disposal.
            this.stm = null;
            this.encoding = null;
        }

        internal static void ThrowEOF()
        {
            throw new EndOfStreamException("IO_EOF_ReadBeyondEOF");
        }

        /// <summary>
        /// Discards the remaining bits of the current byte
        /// </summary>
        internal void Align()
        {
            // With mask at 0 the next read refills buffer[0] from the stream, so any unread low
            // bits of the current byte are dropped.
            this.mask = 0;
        }

        /// <summary>
        /// Reads a single bit from the reader
        /// </summary>
        /// <returns>True if the bit is set, otherwise false</returns>
        public bool ReadBoolean()
        {
            this.AdjustBuffer(1);
            return this.ReadVariable(1) > 0;
        }

        /// <summary>
        /// Reads <paramref name="pos"/> bits from the reader.
        /// </summary>
        /// <param name="pos">Number of bits, between 1 and 64</param>
        public long ReadPosition(int pos)
        {
            if (pos > 64 || pos <= 0)
            {
                throw new ArgumentOutOfRangeException("pos");
            }
            AdjustBuffer(pos);
            return ReadVariable(pos);
        }
        public byte ReadByte()
        {
            this.AdjustBuffer(8);
            // When aligned, AdjustBuffer has just read a whole byte into buffer[0], so it is
            // returned as is and mask stays 0.
            if (this.mask == 0)
            {
                return this.buffer[0];
            }
            return (byte)this.ReadVariable(8);
        }

        public byte[] ReadBytes(int length)
        {
            if (length == 0)
            {
                return new byte[0];
            }
            // On seekable streams a too-long request fails before the result array is allocated.
            if (this.stm.CanSeek && length > this.stm.Length - this.stm.Position)
            {
                ThrowEOF();
            }
            byte[] result = new byte[length];
            // Aligned reads copy straight from the stream and skip the bit buffer; Read may return
            // fewer bytes than asked, hence the loop.
            if (this.mask == 0)
            {
                int offset = 0;
                while (offset < length)
                {
                    int read = this.stm.Read(result, offset, length - offset);
                    if (read <= 0)
                    {
                        ThrowEOF();
                    }
                    offset += read;
                }
            }
            else
            {
                // Unaligned, each result byte straddles two stream bytes, so bytes are assembled
                // one at a time through the bit path.
                int num = 0;
                while (num < length)
                {
                    this.AdjustBuffer(8);
                    result[num] = (byte)this.ReadVariable(8);
                    num++;
                }
            }
            return result;
        }

        /// <summary>
        /// Reads 4 bytes from the reader
        /// </summary>
        /// <returns>A 32-bit signed big-endian integer read from the current stream, and advances the reader position by 4 bytes.</returns>
        public int ReadInt()
        {
            this.AdjustBuffer(32);
            if (this.mask == 0)
            {
                // Aligned, the four bytes sit in buffer[0..3], most significant first.
                return this.buffer[3] | this.buffer[2] << 8 | this.buffer[1] << 16 | this.buffer[0] << 24;
            }
            return (int)this.ReadVariable(32);
        }

        /// <summary>
        /// Reads 8 bytes from the reader
        /// </summary>
        /// <returns>A 64-bit signed big-endian integer read from the current stream, and advances the reader position by 8 bytes.</returns>
        public long ReadLong()
        {
            this.AdjustBuffer(64);
            if (this.mask != 0)
            {
                return this.ReadVariable(64);
            }
            // Each 32-bit half is built as uint so that the high half widens to long without sign
            // extension before it is shifted up.
            uint num = buffer[7] | (uint)this.buffer[6] << 8 | (uint)this.buffer[5] << 16 | (uint)this.buffer[4] << 24;
            return (long)(buffer[3] | (uint)buffer[2] << 8 | (uint)buffer[1] << 16 | (uint)buffer[0] << 24) << 32 | num;
        }

        public ushort ReadUShort()
        {
            this.AdjustBuffer(16);
            if (this.mask != 0)
            {
                return (ushort)this.ReadVariable(16);
            }
            return (ushort)(this.buffer[1] | this.buffer[0] << 8);
        }

        public string ReadString()
        {
            // The prefix counts encoded bytes, not characters.
            int num = (int)this.ReadUInt();
            if (num == 0)
            {
                return string.Empty;
            }
            byte[] bytes = this.ReadBytes(num);
            return this.encoding.GetString(bytes, 0, bytes.Length);
        }

        public DateTime ReadUITime()
        {
            ushort num = this.ReadUShort();
            // Bits 0-4 hold the day, bits 5-8 the month and bits 9-15 the year from 1980; e.g.
            // 0x5A6F gives day 15, month 3, year 45+1980=2025. DateTime throws if the day or month
            // is 0 or out of range.
            int day = num & 31;
            int month = num >> 5 & 15;
            int year = (num >> 9) + 1980;
            return new DateTime(year, month, day);
        }

        public DateTime ReadTime()
        {
            // FromBinary decodes the ticks and DateTimeKind packed into the 64-bit value by
            // DateTime.ToBinary.
            return DateTime.FromBinary(this.ReadLong());
        }

        public uint ReadUInt()
        {
            // A top bit of 0 means a 7-bit value in one byte. Top bits 10 give 14 bits over two
            // bytes, e.g. 0x81 0x02 is (1<<8)|2 = 258. Top bits 11 give the low five bits of this
            // byte plus three more bytes, 29 bits in all.
            byte b = this.ReadByte();
            if ((b & 128) == 0)
            {
                return b;
            }
            if ((b & 64) == 0)
            {
                return (uint)((b & 63) << 8 | this.ReadByte());
            }
            return (uint)((b & 31) << 24) | ((uint)this.ReadByte() << 16) | ((uint)this.ReadByte() << 8) | this.ReadByte();
        }

        public byte[] ReadByteArray()
        {
            int num = (int)this.ReadUInt();
            if (num <= 0)
            {
                return new byte[0];
            }
            // Arrays longer than 255 bytes start on a byte boundary, so the leftover bits of the
            // current byte are skipped first.
            if (num > 255)
            {
                this.Align();
            }
            return this.ReadBytes(num);
        }

        private void AdjustBuffer(int numBits)
        {
            bool m = (uint)mask > 0u;
            // len is the number of bits still unread in buffer[0], 0 when aligned.
            int len = m ? 8 - mask : 0;
            if (numBits <= len)
            {
                return;
            }
            // Example: mask 3 and numBits 16 give len 5, rest 11 and needed 2, so bytes are read
            // into buffer[1] and buffer[2].
            int rest = numBits - len;
            int needed = rest / 8;
            if (rest % 8 != 0)
                needed++;

            //a partially read byte stays at the start of the buffer
            int offset = m ? 1 : 0;
            while (needed > 0)
            {
                int read = stm.Read(buffer, offset, needed);
                if (read <= 0)
                {
                    ThrowEOF();
                }
                offset += read;
                needed -= read;
            }
        }

        private long ReadVariable(int endbit)
        {
            int size = 8 - mask;
            // The request fits in the current byte; e.g. mask 2 and endbit 3 take bits 2-4 counted
            // from the top, and mask becomes 5.
            if (endbit < size)
            {
                long bits = ReadMask(0, mask, endbit);
                mask += endbit;
                return bits;
            }
            long result = ReadMask(0, mask, size);
            int rest = endbit - size;
            // The current byte is used up, so mask resets; if nothing remains the reader ends
            // aligned.
            mask = 0;
            if (rest == 0)
            {
                return result;
            }

            // Whole bytes buffer[1..count] are appended eight bits at a time.
            int count = rest / 8;
            int pos = 0;
            while (pos < count)
            {
                result = result << 8;
                result |= buffer[pos + 1];
                pos += 1;
            }

            // Trace with mask 3 and endbit 12: five bits come from buffer[0], rest is 7 and count
            // is 0. The top 7 bits of buffer[1] are appended, and buffer[1] is copied to buffer[0]
            // with mask 7, leaving one bit for the next read.
            mask = rest % 8;
            if (mask > 0)
            {
                result = result << mask;
                pos += 1;
                result |= (byte)ReadMask(pos, 0, mask);
                buffer[0] = buffer[pos];
            }
            return result;
        }

        private int ReadMask(int pos, int mask, int virtbit)
        {
            // Shifts right by 8-virtbit-mask and keeps the low virtbit bits; e.g. 0b10110010 with
            // mask 2 and virtbit 3 yields 0b110 = 6.
            int num = 8 - virtbit;
            return this.buffer[pos] >> num - mask & 255 >> num;
        }
    }
}
