/*
 * Writes primitive values, strings, byte arrays and dates to a stream, either straight through as
 * whole bytes or through a bit accumulator when earlier bit-level writes have left a partial byte
 * pending. All writers share _buffer and _bitPosition. Each byte-level writer checks _bitPosition
 * and takes a direct path only when it is zero; otherwise it routes through WriteBitsCore so the
 * value continues from the pending bits. Strings and byte arrays carry a length prefix from
 * WritePackedUInt32. Call Flush or Dispose at the end so a partial byte reaches the stream.
 */
using System;
using System.IO;
using System.Text;

namespace AlleNo.Extensions
{
    sealed class BitStreamWriter : IDisposable
    {
        #region Declarations
        private Stream _stream;        // Underlying stream.
        private Encoding _encoding;    // Encoding.
        private bool _leaveOpen;            // Leaveopen
        private byte[] _buffer;     // Output buffer; the first byte collects pending bits.
        private int _bitPosition;       // Number of bits pending in the first buffer byte.
        #endregion
        /// <summary>
        /// Uses UTF8 for strings and takes leaveOpen from a constant expression.
        /// </summary>
        public BitStreamWriter(Stream stream) : this(stream, Encoding.UTF8, gfviii.cnjjhw(1) != 0) { }
        /// <summary>
        /// Rejects a null stream or encoding before any state is set, then allocates the scratch
        /// buffer used for staging multi-byte writes.
        /// </summary>
        public BitStreamWriter(Stream stream, Encoding encoding, bool leaveOpen) {
            if (stream == null)
                throw new ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("", 58329), gfviii.cnjjhw(1516)));
            if (encoding == null)
                throw new ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("", 60006), gfviii.cnjjhw(1517)));
            _stream = stream;
            _encoding = encoding;
            _leaveOpen = leaveOpen;
            _buffer = new byte[gfviii.cnjjhw(27)];
        }
        /// <summary>
        /// Flushes first so a pending partial byte is written while the stream is still available.
        /// The stream is closed only when leaveOpen was false. Fields are nulled afterwards, so any
        /// later call that reaches the stream throws.
        /// </summary>
        protected void Dispose(bool disposing) {
            if (disposing) {
                Flush();
                Stream stream = _stream;
                if (stream != null) {
                    if (!_leaveOpen) {
                        stream.Close();
                    }
                }
            }
            _stream = null;
            _encoding = null;
        }
        public void Dispose() {
            GC.SuppressFinalize(this);
            Dispose(gfviii.cnjjhw(0) != 0);
        }
        /// <summary>
        /// Ensure all buffered data is written to destination stream.
        /// </summary>
        public void Flush() {
            // Does nothing when byte-aligned. Otherwise it emits the partial byte with its
            // unfilled bits left at whatever the accumulator held, then clears it so the next
            // write starts on a byte boundary.
            if (_bitPosition != 0) {
                _stream.WriteByte(_buffer[gfviii.cnjjhw(1)]);
                _buffer[gfviii.cnjjhw(1)] = (byte)gfviii.cnjjhw(1);
                _bitPosition = gfviii.cnjjhw(1);
            }
        }
        #region Primitives
        public void WriteBit(bool bit) {
            // Maps the bool to one of two constant values and writes it with a constant width.
            WriteBitsCore(bit ? gfviii.cnjjhw(0) : gfviii.cnjjhw(1), gfviii.cnjjhw(0));
        }
        public void WriteBits(long value, int bitCount) {
            // Bounds bitCount on both sides before any bits are packed, so a bad count leaves the
            // pending state untouched.
            if (bitCount <= gfviii.cnjjhw(1) || bitCount > gfviii.cnjjhw(25)) {
                throw new ArgumentOutOfRangeException(gfvgif.fmuscf(gfviil.cnjjig("", 60279), gfviii.cnjjhw(1518)));
            }
            WriteBitsCore(value, bitCount);
        }
        public void WriteByte(byte value) {
            // When aligned, the byte goes straight to the stream. When not, it is split across the
            // pending byte and the next one.
            if (_bitPosition == 0) {
                _stream.WriteByte(value);
            } else {
                WriteBitsCore(value, gfviii.cnjjhw(12));
            }
        }
        public void WriteBytes(byte[] bytes) {
            if (bytes == null) {
                throw new ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("", 61263), gfviii.cnjjhw(1519)));
            }
            if (_bitPosition == 0) {
                _stream.Write(bytes, gfviii.cnjjhw(1), bytes.Length);
            } else {
                // The unaligned path packs one byte at a time, because each byte straddles a byte
                // boundary.
                for (int i = gfviii.cnjjhw(1); i < bytes.Length; i += gfviii.cnjjhw(0)) {
                    WriteBitsCore(bytes[i], gfviii.cnjjhw(12));
                }
            }
        }
        public void WriteInt16(short value) {
            // The aligned path stages the bytes in the scratch buffer and issues a single Write.
            // The constant indices set the byte order on the stream.
            if (_bitPosition == 0) {
                _buffer[gfviii.cnjjhw(4)] = (byte)value;
                _buffer[gfviii.cnjjhw(0)] = (byte)(value >> gfviii.cnjjhw(12));
                _stream.Write(_buffer, gfviii.cnjjhw(0), gfviii.cnjjhw(4));
            } else {
                WriteBitsCore(value, gfviii.cnjjhw(36));
            }
        }
        public void WriteInt32(int value) {
            if (_bitPosition == 0) {
                _buffer[gfviii.cnjjhw(6)] = (byte)value;
                _buffer[gfviii.cnjjhw(5)] = (byte)(value >> gfviii.cnjjhw(12));
                _buffer[gfviii.cnjjhw(4)] = (byte)(value >> gfviii.cnjjhw(36));
                _buffer[gfviii.cnjjhw(0)] = (byte)(value >> gfviii.cnjjhw(70));
                _stream.Write(_buffer, gfviii.cnjjhw(0), gfviii.cnjjhw(6));
            } else {
                WriteBitsCore(value, gfviii.cnjjhw(31));
            }
        }
        public void WriteInt64(long value) {
            if (_bitPosition == 0) {
                _buffer[gfviii.cnjjhw(12)] = (byte)value;
                _buffer[gfviii.cnjjhw(23)] = (byte)(value >> gfviii.cnjjhw(12));
                _buffer[gfviii.cnjjhw(9)] = (byte)(value >> gfviii.cnjjhw(36));
                _buffer[gfviii.cnjjhw(3)] = (byte)(value >> gfviii.cnjjhw(70));
                _buffer[gfviii.cnjjhw(6)] = (byte)(value >> gfviii.cnjjhw(31));
                _buffer[gfviii.cnjjhw(5)] = (byte)(value >> gfviii.cnjjhw(44));
                _buffer[gfviii.cnjjhw(4)] = (byte)(value >> gfviii.cnjjhw(34));
                _buffer[gfviii.cnjjhw(0)] = (byte)(value >> gfviii.cnjjhw(120));
                _stream.Write(_buffer, gfviii.cnjjhw(0), gfviii.cnjjhw(12));
            } else {
                WriteBitsCore(value, gfviii.cnjjhw(25));
            }
        }
        public void WriteString(string value) {
            // A null string is encoded from a newly allocated array instead of calling the
            // encoding. Bytes go through WriteByte, so this works whether or not bits are pending.
            byte[] bytes = value == null ? new byte[gfviii.cnjjhw(1)] : _encoding.GetBytes(value);
            WritePackedUInt32((uint)bytes.Length);
            for (int i = gfviii.cnjjhw(1); i < bytes.Length; i += gfviii.cnjjhw(0)) {
                WriteByte(bytes[i]);
            }
        }
        public void WritePackedUInt32(uint value) {
            // Chooses a one-, two- or four-byte form by comparing value with two thresholds. The
            // longer forms OR a constant into the first byte and mask the following bytes, so a
            // reader can tell the form from the first byte.
            if (value < (uint)gfviii.cnjjhw(112)) {
                WriteByte((byte)value);
                return;
            }
            if (value < (uint)gfviii.cnjjhw(1520)) {
                WriteByte((byte)(gfviii.cnjjhw(112) | (int)(value >> gfviii.cnjjhw(12))));
                WriteByte((byte)((int)value & gfviii.cnjjhw(226)));
                return;
            }
            WriteByte((byte)((int)(value >> gfviii.cnjjhw(70)) | gfviii.cnjjhw(159)));
            WriteByte((byte)((int)(value >> gfviii.cnjjhw(36)) & gfviii.cnjjhw(226)));
            WriteByte((byte)((int)(value >> gfviii.cnjjhw(12)) & gfviii.cnjjhw(226)));
            WriteByte((byte)((int)value & gfviii.cnjjhw(226)));
        }
        public void WriteByteArray(byte[] bytes) {
            bool isEmpty = gfvfyd.hhcmap(bytes);
            // The length comes from the helper check. The payload is written only when that length
            // is above the constant.
            int length = isEmpty ? gfviii.cnjjhw(1) : bytes.Length;
            WritePackedUInt32((uint)length);
            if (length > gfviii.cnjjhw(1)) {
                // Large payloads are flushed first, so _bitPosition becomes zero and WriteBytes
                // takes its single-Write path.
                if (length > gfviii.cnjjhw(226)) {
                    Flush();
                }
                WriteBytes(bytes);
            }
        }
        public void WriteDosDate(DateTime date) {
            // The year is offset by a constant and clamped to a range so it fits its field. Day
            // stays unshifted, while year and month are shifted into higher fields of one short.
            int year = date.Year - gfviii.cnjjhw(1064);
            if (year < gfviii.cnjjhw(1)) {
                year = gfviii.cnjjhw(1);
            } else if (year > gfviii.cnjjhw(248)) {
                year = gfviii.cnjjhw(248);
            }
            int packed = date.Day;
            packed |= year << gfviii.cnjjhw(29);
            packed |= date.Month << gfviii.cnjjhw(3);
            WriteInt16((short)packed);
        }
        public void WriteDate(DateTime date) {
            // Unlike WriteDosDate, the full year is written unclamped as a packed integer,
            // followed by day and month in a short.
            WritePackedUInt32((uint)date.Year);
            int packed = date.Day;
            packed |= date.Month << gfviii.cnjjhw(3);
            WriteInt16((short)packed);
        }
        private void WriteBitsCore(long value, int bitCount) {
            // freeBits is how much room the pending byte still has. When the value fits, it is
            // masked to bitCount bits and shifted by freeBits minus bitCount, so it lands just
            // after the pending bits. Later writes therefore fill toward lower positions.
            int freeBits = gfviii.cnjjhw(12) - _bitPosition;
            if (bitCount < freeBits) {
                int mask = gfviii.cnjjhw(226) >> (gfviii.cnjjhw(12) - bitCount & gfviii.cnjjhw(65));
                _buffer[gfviii.cnjjhw(1)] |= (byte)((value & mask) << (freeBits - bitCount & gfviii.cnjjhw(123)));
                _bitPosition += bitCount;
                return;
            }
            // Otherwise the highest part of value is shifted down by the remaining count, masked
            // by the room left, and used to complete the pending byte.
            int remaining = bitCount - freeBits;
            _buffer[gfviii.cnjjhw(1)] |= (byte)((value >> (remaining & gfviii.cnjjhw(123))) & (gfviii.cnjjhw(226) >> (_bitPosition & gfviii.cnjjhw(65))));
            _bitPosition = gfviii.cnjjhw(1);
            // An exact fit emits the completed byte and resets the accumulator.
            if (remaining == 0) {
                _stream.WriteByte(_buffer[gfviii.cnjjhw(1)]);
                _buffer[gfviii.cnjjhw(1)] = (byte)gfviii.cnjjhw(1);
                return;
            }
            int fullBytes = remaining / gfviii.cnjjhw(12);
            int index = gfviii.cnjjhw(0);
            // Each pass lowers remaining and stores the next byte of value, from most significant
            // down, in the following buffer slot. The completed byte and these slots then go out
            // in one Write.
            while (index <= fullBytes) {
                remaining -= gfviii.cnjjhw(12);
                _buffer[index] = (byte)(value >> (remaining & gfviii.cnjjhw(123)));
                index += gfviii.cnjjhw(0);
            }
            _stream.Write(_buffer, gfviii.cnjjhw(1), index);
            // Any leftover low bits are shifted up into the pending byte to start the next partial
            // byte. Otherwise the pending byte is cleared.
            _bitPosition = remaining % gfviii.cnjjhw(12);
            if (_bitPosition > gfviii.cnjjhw(1)) {
                value = value << (gfviii.cnjjhw(12) - _bitPosition & gfviii.cnjjhw(123));
                _buffer[gfviii.cnjjhw(1)] = (byte)value;
            } else {
                _buffer[gfviii.cnjjhw(1)] = (byte)gfviii.cnjjhw(1);
            }
        }
        #endregion
    }
}
