/*
 * Writes values to a stream as a big-endian bit stream: bits fill each pending byte from its most
 * significant end, and whole bytes go straight to the stream when no partial byte is pending. Each
 * public writer checks _bitCount to choose between a direct write and the shared WriteBitsCore
 * packer, so bit and byte calls can be mixed. Higher-level writers add a 1-, 2- or 4-byte length
 * prefix, length-prefixed strings and byte arrays, and packed or 64-bit dates. A trailing partial
 * byte reaches the stream only through tnsukl or Dispose.
 */
using System;
using System.IO;
using System.Text;

namespace AlleNo.Extensions
{
    internal sealed class qqynvu : IDisposable
    {
        private Stream _stream;
        private Encoding _encoding;
        private Boolean _leaveOpen;
        /// <summary>
        /// Entry 0 holds the pending partial byte; the entries after it are scratch space for whole
        /// bytes, so building output there never disturbs the pending bits.
        /// </summary>
        private Byte[] _buffer;
        /// <summary>
        /// Number of bits already placed in _buffer[0], counted from its high end; always 0 to 7
        /// between calls.
        /// </summary>
        private Int32 _bitCount;

        public qqynvu(Stream input)
            : this(input, Encoding.UTF8, false)
        {
        }

        public qqynvu(Stream input, Encoding encoding, Boolean leaveOpen)
        {
            if (input == null)
                throw new ArgumentNullException("input");
            if (encoding == null)
                throw new ArgumentNullException("encoding");
            this._stream = input;
            this._encoding = encoding;
            this._leaveOpen = leaveOpen;
            this._buffer = new Byte[48];
        }

        protected void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                // Flushes any pending bits before the stream may be closed, so a trailing partial
                // byte is not lost.
                this.tnsukl();
                var stream = this._stream;
                if (stream != null && !this._leaveOpen)
                {
                    stream.Close();
                }
            }
            this._stream = null;
            this._encoding = null;
        }

        public void Dispose()
        {
            System.GC.SuppressFinalize((object)this);
            Dispose(true);
        }

        public void tnsukl()
        {
            // Nothing is written when aligned; otherwise the unused low bits of the last byte go
            // out as zeros.
            if (this._bitCount == 0)
                return;
            this._stream.WriteByte(this._buffer[0]);
            this._bitCount = 0;
            this._buffer[0] = (Byte)0;
        }

        public void tnsukm(Boolean value)
        {
            WriteBitsCore(value ? 1 : 0, 1);
        }

        public void tnsukn(Int64 value, Int32 numberOfBits)
        {
            // Only the low numberOfBits bits of value are written, most significant first.
            if (numberOfBits <= 0 || numberOfBits > 64)
                throw new ArgumentOutOfRangeException("numberOfBits");
            WriteBitsCore(value, numberOfBits);
        }

        public void tnsuko(Byte value)
        {
            if (this._bitCount == 0)
            {
                this._stream.WriteByte(value);
                return;
            }
            WriteBitsCore(value, 8);
        }

        public void tnsukp(Byte[] bytes)
        {
            if (bytes == null)
                throw new ArgumentNullException("bytes");
            if (this._bitCount == 0)
            {
                this._stream.Write(bytes, 0, bytes.Length);
                return;
            }
            for (var i = 0; i < bytes.Length; i++)
            {
                WriteBitsCore(bytes[i], 8);
            }
        }

        public void tnsukq(Int16 value)
        {
            if (this._bitCount != 0)
            {
                WriteBitsCore(value, 16);
                return;
            }
            // Aligned fast path: big-endian bytes go in entries 1 and 2, leaving the pending-byte
            // slot untouched.
            this._buffer[2] = (Byte)value;
            this._buffer[1] = (Byte)(value >> 8);
            this._stream.Write(this._buffer, 1, 2);
        }

        public void tnsukr(Int32 value)
        {
            if (this._bitCount != 0)
            {
                WriteBitsCore(value, 32);
                return;
            }
            this._buffer[4] = (Byte)value;
            this._buffer[3] = (Byte)(value >> 8);
            this._buffer[2] = (Byte)(value >> 16);
            this._buffer[1] = (Byte)(value >> 24);
            this._stream.Write(this._buffer, 1, 4);
        }

        public void tnsuks(Int64 value)
        {
            if (this._bitCount != 0)
            {
                WriteBitsCore(value, 64);
                return;
            }
            this._buffer[8] = (Byte)value;
            this._buffer[7] = (Byte)(value >> 8);
            this._buffer[6] = (Byte)(value >> 16);
            this._buffer[5] = (Byte)(value >> 24);
            this._buffer[4] = (Byte)(value >> 32);
            this._buffer[3] = (Byte)(value >> 40);
            this._buffer[2] = (Byte)(value >> 48);
            this._buffer[1] = (Byte)(value >> 56);
            this._stream.Write(this._buffer, 1, 8);
        }

        public void tnsukt(String value)
        {
            // A null string is written the same as an empty one, as a zero length.
            var bytes = value == null ? new Byte[0] : this._encoding.GetBytes(value);
            // The prefix counts encoded bytes, not characters.
            tnsuku((UInt32)bytes.Length);
            for (var i = 0; i < bytes.Length; i++)
            {
                tnsuko(bytes[i]);
            }
        }

        public void tnsuku(UInt32 value)
        {
            // Values below 128 take one byte; below 16384 two bytes with the first byte's top bit
            // set; otherwise four bytes with the first byte's two top bits set. For example 300
            // gives 0x81 then 0x2C.
            if (value < 128)
            {
                tnsuko((Byte)value);
                return;
            }
            if (value < 16384)
            {
                tnsuko((Byte)(128 | (Int32)(value >> 8)));
                tnsuko((Byte)((Int32)value & 0xFF));
                return;
            }
            tnsuko((Byte)((Int32)(value >> 24) | 0xC0));
            tnsuko((Byte)((Int32)(value >> 16) & 0xFF));
            tnsuko((Byte)((Int32)(value >> 8) & 0xFF));
            tnsuko((Byte)((Int32)value & 0xFF));
        }

        public void tnsukv(Byte[] bytes)
        {
            // A zero length is written whenever qqynvb.uooliu reports true for the array.
            var length = qqynvb.uooliu(bytes) ? 0 : bytes.Length;
            tnsuku((UInt32)length);
            if (length <= 0)
                return;
            // Longer arrays are first byte-aligned so tnsukp can send them in one Write call.
            if (length > 255)
                tnsukl();
            tnsukp(bytes);
        }

        public void tnsukw(DateTime date)
        {
            // Packs into 16 bits: years since 1900, clamped to 0..127, in bits 9-15, month in bits
            // 5-8, day in bits 0-4. For 15 March 2000 that is 51200 + 96 + 15 = 0xC86F.
            var year = date.Year - 1900;
            if (year < 0)
                year = 0;
            else if (year > 127)
                year = 127;
            var packed = date.Day;
            packed |= year << 9;
            packed |= date.Month << 5;
            tnsukq((Int16)packed);
        }

        public void tnsukx(DateTime date)
        {
            // A zero length marker precedes the eight bytes from tnsuky.
            tnsuku(0U);
            tnsuky(date);
        }

        public void tnsuky(DateTime date)
        {
            // ToBinary keeps the DateTimeKind as well as the ticks.
            tnsuks(date.ToBinary());
        }

        private void WriteBitsCore(Int64 value, Int32 count)
        {
            var free = 8 - this._bitCount;
            if (count < free)
            {
                // Fits inside the pending byte: the low count bits are shifted just below the bits
                // already there.
                var mask = 0xFF >> (8 - count);
                this._buffer[0] |= (Byte)((value & mask) << (free - count));
                this._bitCount += count;
                return;
            }

            var remaining = count - free;
            // Fills the rest of the pending byte with the top bits of value. For _bitCount 3 and
            // 12 bits 0xABC: 5 bits (0x15) complete the byte, leaving 7 bits.
            this._buffer[0] |= (Byte)((value >> remaining) & (0xFF >> this._bitCount));
            this._bitCount = 0;
            if (remaining == 0)
            {
                this._stream.WriteByte(this._buffer[0]);
                this._buffer[0] = (Byte)0;
                return;
            }

            var fullBytes = remaining / 8;
            var index = 1;
            while (index <= fullBytes)
            {
                remaining -= 8;
                // Each whole byte after the first is taken from the next 8 bits below those
                // already used.
                this._buffer[index] = (Byte)(value >> remaining);
                index++;
            }
            this._stream.Write(this._buffer, 0, index);

            // Leftover low bits of value become the new pending byte, shifted to its high end; in
            // the 0xABC example 7 bits give 0x78.
            this._bitCount = remaining % 8;
            if (this._bitCount > 0)
            {
                value = value << (8 - this._bitCount);
                this._buffer[0] = (Byte)value;
            }
            else
            {
                this._buffer[0] = (Byte)0;
            }
        }
    }
}
