/*
 * Reads big-endian values from a stream bit by bit, so fields need not start on byte boundaries.
 * _bitOffset counts the bits already taken from the byte held in _tmpBuffer[0]. Each typed read
 * first calls SeekBit to pull in only the extra bytes it needs. It then assembles them directly
 * when aligned, or extracts them most significant bit first through GetBit. Bytes are never read
 * ahead, so the stream position matches the reader whenever the offset is zero, which lets aligned
 * byte arrays be read straight from the stream. ReadUInt29 varints prefix strings and byte arrays
 * and carry date years.
 */
using System;
using System.IO;
using System.Text;

namespace IronXL.Extensions
{
    internal sealed class FastBinaryReader : IDisposable
    {
        Stream _input;
        /// <summary>
        /// Used only by ReadVarString to decode its bytes.
        /// </summary>
        Encoding _encoding;
        readonly bool _leaveOpen;
        /// <summary>
        /// Holds at most nine bytes per read, a partial byte plus eight new ones for 64 bits; index
        /// 0 is the current partly read byte.
        /// </summary>
        readonly byte[] _tmpBuffer;
        /// <summary>
        /// Bits from 0 to 7 already consumed from _tmpBuffer[0]; 0 means the next read starts on a
        /// fresh stream byte.
        /// </summary>
        int _bitOffset;
        public Stream BaseStream
        {
            get
            {
                return _input;
            }
        }
        /// <summary>
        /// Defaults to UTF-8 and closes the stream on dispose.
        /// </summary>
        public FastBinaryReader(Stream stream)
            : this(stream, Encoding.UTF8, false)
        {
        }
        public FastBinaryReader(Stream stream, Encoding encoding, bool leaveOpen)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(
                    nameof(stream));
            }
            if (encoding == null)
            {
                throw new ArgumentNullException(
                    nameof(encoding));
            }
            _input = stream;
            _leaveOpen = leaveOpen;
            _encoding = encoding;
            _tmpBuffer = new byte[1024];
        }
        /// <summary>
        /// Closes the stream only when leaveOpen was false; clearing the references leaves the
        /// reader unusable afterwards.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_input != null)
                {
                    if (!_leaveOpen)
                    {
                        _input.Close();
                    }
                    _input
                        = null;
                }
            }
            _input = null;
            _encoding = null;
        }
        public void Dispose()
        {
            GC.SuppressFinalize(this);
            Dispose(true);
        }
        /// <summary>
        /// The exception message is the method's own name.
        /// </summary>
        internal static void ThrowEOFException()
        {
            throw new EndOfStreamException(
                nameof(ThrowEOFException));
        }
        /// <summary>
        /// Drops the unread bits of the current byte, so SeekBit next fills from index 0 with a
        /// fresh stream byte.
        /// </summary>
        internal void Reset()
        {
            _bitOffset = 0;
        }
        public bool ReadBoolean()
        {
            SeekBit(1);
            long bit = GetBit(1);
            return bit > 0;
        }
        /// <summary>
        /// Returns the next bits as an unsigned value, most significant first; with 64 bits the
        /// first bit lands in the sign.
        /// </summary>
        public long ReadNullableInt64(int bits)
        {
            if (bits <= 0 || bits > 64)
            {
                throw new ArgumentOutOfRangeException(nameof(bits));
            }
            SeekBit(bits);
            return GetBit(bits);
        }
        public byte ReadByte()
        {
            SeekBit(8);
            // Aligned case: SeekBit put the byte in _tmpBuffer[0] and the offset stays 0, so no
            // bit extraction is needed.
            if (_bitOffset == 0)
            {
                return _tmpBuffer[0];
            }
            else
            {
                return (byte)GetBit(8);
            }
        }
        public byte[] ReadBytes(int count)
        {
            if (count == 0)
            {
                return new byte[0];
            }
            // Only a seekable stream can be checked up front; others throw EndOfStreamException
            // part-way through.
            if (_input.CanSeek && count > _input.Length - _input.Position)
            {
                ThrowEOFException();
            }
            if (_bitOffset == 0)
            {
                return ReadAlignedBytes(count);
            }
            // For non-seekable streams the array starts at no more than 81920 bytes and doubles,
            // capped at count, as bytes actually arrive.
            byte[] tem = new byte[_input.CanSeek ? count : Math.Min(count, 81920)];
            // Unaligned: every byte straddles two stream bytes, so it is rebuilt eight bits at a
            // time.
            for (int i = 0; i < count; i = i + 1)
            {
                if (i == tem.Length)
                {
                    Array.Resize(ref tem, (int)Math.Min((long)tem.Length * 2, count));
                }
                SeekBit(8);
                tem[i] = (byte)GetBit(8);
            }
            return tem;
        }
        /// <summary>
        /// Reads straight into the result, bypassing _tmpBuffer; valid only at offset 0, when no
        /// stream byte is held unread.
        /// </summary>
        private byte[] ReadAlignedBytes(int count)
        {
            byte[] tem = new byte[_input.CanSeek ? count : Math.Min(count, 81920)];
            int read = 0;
            while (read < count)
            {
                if (read == tem.Length)
                {
                    Array.Resize(ref tem, (int)Math.Min((long)tem.Length * 2, count));
                }
                int n = _input.Read(tem, read, tem.Length - read);
                if (n <= 0)
                {
                    ThrowEOFException();
                }
                read += n;
            }
            return tem;
        }
        public Int32 ReadInt32()
        {
            SeekBit(32);

            if (_bitOffset == 0)
            {
                // _tmpBuffer[0] is the most significant byte.
                return _tmpBuffer[3] | (_tmpBuffer[2] << 8) |
                    (_tmpBuffer[1] << 16) | (_tmpBuffer[0] << 24);
            }
            else
            {
                return (Int32)GetBit(32);
            }
        }
        public Int64 ReadInt64()
        {
            SeekBit(64);
            if (_bitOffset == 0)
            {
                // lo is built as uint so it is zero-extended when OR-ed into the long; the high
                // word's sign extension is shifted out.
                uint lo = _tmpBuffer[7] | (uint)_tmpBuffer[6] << 8 |
                          (uint)_tmpBuffer[5] << 16 | (uint)_tmpBuffer[4] << 24;
                return (long)(_tmpBuffer[3] | _tmpBuffer[2] << 8 |
                        _tmpBuffer[1] << 16 | _tmpBuffer[0] << 24) << 32 |
                        lo;
            }
            return GetBit(64);
        }
        public ushort ReadUInt16()
        {
            SeekBit(16);

            if (_bitOffset == 0)
            {
                return (ushort)(_tmpBuffer[1] | _tmpBuffer[0] << 8);
            }
            return (ushort)GetBit(16);
        }
        public string ReadVarString()
        {
            // Length prefix in bytes, not characters.
            var v = ReadUInt29();
            var length = (int)v;
            if (length != 0)
            {
                var str = ReadBytes(length);
                return _encoding.GetString(str, 0, str.Length);
            }
            return string.Empty;
        }
        public DateTime ReadDate()
        {
            // Day sits in bits 0 to 4, month in bits 5 to 8 and years since 1900 in bits 9 to 15;
            // DateTime throws ArgumentOutOfRangeException on a zero day or month.
            var step = ReadUInt16();
            var d = step & 31;
            var m = step >> 5 & 15;
            return new DateTime((step >> 9) + 1900, m, d);
        }
        public DateTime ReadDateTime()
        {
            // The year is its own varint, so the top seven bits of the following word are ignored.
            var year = ReadUInt29();
            var step = ReadUInt16();
            var d = step & 31;
            var m = step >> 5 & 15;
            return new DateTime((int)year, m, d);
        }
        /// <summary>
        /// Varint of 1, 2 or 4 bytes chosen by the first byte's top bits: 0xxxxxxx gives 7 bits,
        /// 10xxxxxx 14 bits, 11 the low 5 bits plus three bytes, 29 bits. Bit 0x20 is ignored
        /// there. Example: 0x81 0x02 gives 1 &lt;&lt; 8 | 2 = 258.
        /// </summary>
        public UInt32 ReadUInt29()
        {
            var f = ReadByte();

            if ((f & 0x80) == 0)
            {
                return f;
            }
            if ((f & 0x40) == 0)
            {
                return (uint)((f & 0x3F) << 8 | ReadByte());
            }
            return (uint)((f & 0x1F) << 24) | (uint)ReadByte() << 16
                | (uint)ReadByte() << 8
                | ReadByte();
        }
        public byte[] ReadVarBytes()
        {
            int length = (int)ReadUInt29();
            // Values have at most 29 bits, so the cast never goes negative and this catches only
            // zero.
            if (length <= 0)
            {
                return new byte[0];
            }
            // Longer arrays discard any unread bits of the current byte, realigning so ReadBytes
            // takes the direct stream path.
            if (length > 255)
            {
                Reset();
            }
            return ReadBytes(length);
        }
        /// <summary>
        /// Tops up _tmpBuffer with only the whole bytes a read of size bits needs beyond the bits
        /// still unread in the current byte. When a byte is partly consumed it stays in
        /// _tmpBuffer[0] and new bytes go from index 1. For example, offset 3 and size 8 leave 5
        /// bits in hand, so 1 byte is read into [1]. Short reads are retried; an end of stream
        /// throws EndOfStreamException.
        /// </summary>
        private void SeekBit(int size)
        {
            bool partial = _bitOffset != 0;
            int num1 = partial ? 8 - _bitOffset : 0;
            if (size <= num1)
            {
                return;
            }
            int b = size - num1;
            // Rounds up to whole bytes: b = 3 needs 1, b = 9 needs 2.
            int v = b / 8 + (b % 8 != 0 ? 1 : 0);

            int off = partial ? 1 : 0;
            while (v > 0)
            {
                int n = _input.Read(_tmpBuffer, off, v);
                if (n <= 0)
                {
                    ThrowEOFException();
                }
                off += n;
                v -= n;
            }
        }
        /// <summary>
        /// Consumes size bits from bytes SeekBit loaded: the rest of _tmpBuffer[0], then whole
        /// bytes from index 1, then the top bits of one more byte, which becomes the new [0].
        /// Example: offset 3, size 8 takes the low 5 bits of [0], shifts left 3, adds the top 3
        /// bits of [1], leaves offset 3 and copies [1] to [0].
        /// </summary>
        private long GetBit(int size)
        {
            int b = 8 - _bitOffset;
            // The request fits inside the current byte, so only the offset advances.
            if (size < b)
            {
                long v = GetBit(0, _bitOffset, size);
                _bitOffset = _bitOffset + size;
                return v;
            }
            long result = GetBit(0, _bitOffset, b);
            _bitOffset = 0;

            int c = size - b;
            if (c == 0)
            {
                return result;
            }

            int v1 = c / 8;
            int i = 0;
            while (i < v1)
            {
                result = result << 8;
                result |= _tmpBuffer[i + 1];
                i = i + 1;
            }
            _bitOffset = c % 8;
            result = result << _bitOffset;
            if (_bitOffset > 0)
            {
                i = i + 1;
                result |= (byte)GetBit(i, 0, _bitOffset);
                _tmpBuffer[0] = _tmpBuffer[i];
            }
            return result;
        }
        /// <summary>
        /// Takes size bits starting offset bits below the top of the byte: shifts them to the
        /// bottom, then masks with 255 &gt;&gt; (8 - size). Offset 0 and size 1 shift by 7 and mask
        /// with 1, giving the top bit.
        /// </summary>
        private int GetBit(int index, int offset, int size)
        {
            int bpm = 8 - size;
            return _tmpBuffer[index] >> bpm - offset & 255 >> bpm;
        }
    }
}
