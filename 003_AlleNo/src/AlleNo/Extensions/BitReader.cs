using System;
using System.IO;
using System.Text;

namespace AlleNo.Extensions
{
    internal sealed partial class BitReader : IDisposable
    {
        /// <summary>
        /// Source of bytes; set to null by Dispose(bool), so any read after disposal fails.
        /// </summary>
        private Stream _stream;
        private Encoding _encoding;
        /// <summary>
        /// When true, disposing this reader does not close the underlying stream.
        /// </summary>
        private bool _leaveOpen;
        /// <summary>
        /// Working buffer allocated once in the constructor. The current partly consumed byte stays
        /// at the front, and EnsureBits appends newly read bytes after it for ReadBitsCore to
        /// consume.
        /// </summary>
        private byte[] _buffer;
        /// <summary>
        /// Number of bits already taken from the current byte. The typed readers check for zero to
        /// read whole buffered bytes directly instead of shifting bits.
        /// </summary>
        private int _bitPosition;

        public Stream BaseStream => _stream;

        /// <summary>
        /// Chains to the full constructor with UTF-8 and a leaveOpen flag computed from a helper
        /// call.
        /// </summary>
        public BitReader(Stream stream)
            : this(stream, Encoding.UTF8, gfviii.cnjjhw(1) != 0)
        {
        }

        /// <summary>
        /// Rejects a null stream or encoding before any field is set, so a half-built reader never
        /// exists.
        /// </summary>
        public BitReader(Stream stream, Encoding encoding, bool leaveOpen)
        {
            if ((stream == null ? gfviii.cnjjhw(1) : gfviii.cnjjhw(0)) == 0)
            {
                throw new ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("", 63010), gfviii.cnjjhw(1469)));
            }
            if ((encoding == null ? gfviii.cnjjhw(1) : gfviii.cnjjhw(0)) == 0)
            {
                throw new ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("", 63494), gfviii.cnjjhw(1470)));
            }
            _stream = stream;
            _leaveOpen = leaveOpen;
            _encoding = encoding;
            _buffer = new byte[gfviii.cnjjhw(27)];
        }

        /// <summary>
        /// The stream is closed only when disposing and not leaveOpen, but the fields are cleared
        /// in either case.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                Stream stream = _stream;
                if (stream != null && !_leaveOpen)
                {
                    stream.Close();
                }
            }
            _stream = null;
            _encoding = null;
        }

        public void Dispose()
        {
            // Finalization is suppressed before cleanup runs, and the disposing flag is computed
            // from a helper call.
            GC.SuppressFinalize(this);
            Dispose(gfviii.cnjjhw(0) != 0);
        }

        /// <summary>
        /// Shared throw used by EnsureBits when the stream yields no more data mid-read.
        /// </summary>
        internal static void ThrowEndOfStream()
        {
            throw new EndOfStreamException(gfvgif.fmuscf(gfviil.cnjjig("", 60964), gfviii.cnjjhw(1471)));
        }

        /// <summary>
        /// Resetting the position drops any unread bits of the current byte, so the next read
        /// starts on freshly read bytes.
        /// </summary>
        internal void AlignToByte()
        {
            _bitPosition = gfviii.cnjjhw(1);
        }

        public bool ReadBoolean()
        {
            EnsureBits(gfviii.cnjjhw(0));
            return ReadBitsCore(gfviii.cnjjhw(0)) > gfviii.cnjjhw(1);
        }

        public long ReadBits(int bitCount)
        {
            // Counts outside the accepted range are refused before any bytes are pulled from the
            // stream.
            if (bitCount <= gfviii.cnjjhw(1) || bitCount > gfviii.cnjjhw(25))
            {
                throw new ArgumentOutOfRangeException(gfvgif.fmuscf(gfviil.cnjjig("", 60030), gfviii.cnjjhw(1472)));
            }
            EnsureBits(bitCount);
            return ReadBitsCore(bitCount);
        }

        public byte ReadByte()
        {
            EnsureBits(gfviii.cnjjhw(12));
            // Nothing of the current byte has been consumed, so the buffered byte is returned
            // without bit extraction.
            if (_bitPosition == 0)
            {
                return _buffer[gfviii.cnjjhw(1)];
            }
            return (byte)ReadBitsCore(gfviii.cnjjhw(12));
        }

        public int ReadInt32()
        {
            EnsureBits(gfviii.cnjjhw(31));
            if (_bitPosition == 0)
            {
                // Joins buffered bytes with shifts and OR; the order of buffer indexes fixes the
                // byte order of the result.
                return _buffer[gfviii.cnjjhw(5)] | _buffer[gfviii.cnjjhw(4)] << gfviii.cnjjhw(12) | _buffer[gfviii.cnjjhw(0)] << gfviii.cnjjhw(36) | _buffer[gfviii.cnjjhw(1)] << gfviii.cnjjhw(70);
            }
            return (int)ReadBitsCore(gfviii.cnjjhw(31));
        }

        public long ReadInt64()
        {
            EnsureBits(gfviii.cnjjhw(25));
            if (_bitPosition == 0)
            {
                // Each half is cast through uint before widening, so a set top bit in a byte group
                // cannot sign-extend into the other half of the long.
                uint low = (uint)(_buffer[gfviii.cnjjhw(23)] | _buffer[gfviii.cnjjhw(9)] << gfviii.cnjjhw(12) | _buffer[gfviii.cnjjhw(3)] << gfviii.cnjjhw(36) | _buffer[gfviii.cnjjhw(6)] << gfviii.cnjjhw(70));
                return (long)(uint)(_buffer[gfviii.cnjjhw(5)] | _buffer[gfviii.cnjjhw(4)] << gfviii.cnjjhw(12) | _buffer[gfviii.cnjjhw(0)] << gfviii.cnjjhw(36) | _buffer[gfviii.cnjjhw(1)] << gfviii.cnjjhw(70)) << gfviii.cnjjhw(31) | low;
            }
            return ReadBitsCore(gfviii.cnjjhw(25));
        }

        public ushort ReadUInt16()
        {
            EnsureBits(gfviii.cnjjhw(36));
            if (_bitPosition == 0)
            {
                return (ushort)(_buffer[gfviii.cnjjhw(0)] | _buffer[gfviii.cnjjhw(1)] << gfviii.cnjjhw(12));
            }
            return (ushort)ReadBitsCore(gfviii.cnjjhw(36));
        }

        public string ReadString()
        {
            // Strings are length-prefixed with a compressed integer; a zero length returns empty
            // without touching the stream.
            uint length = ReadCompressedUInt32();
            if (length != 0)
            {
                byte[] bytes = ReadBytes((int)length);
                return _encoding.GetString(bytes, gfviii.cnjjhw(1), bytes.Length);
            }
            return string.Empty;
        }

        public DateTime ReadPackedDate()
        {
            // Day, month and year share one 16-bit word and are split out with masks and shifts;
            // the year field is an offset added to a base year. DateTime throws
            // ArgumentOutOfRangeException for impossible fields.
            ushort packed = ReadUInt16();
            int day = packed & gfviii.cnjjhw(65);
            int month = (packed >> gfviii.cnjjhw(3)) & gfviii.cnjjhw(33);
            int year = (packed >> gfviii.cnjjhw(29)) + gfviii.cnjjhw(1064);
            return new DateTime(year, month, day);
        }

        public DateTime ReadDateWithYear()
        {
            // The year comes separately as a compressed integer, so only day and month are taken
            // from the packed word.
            uint year = ReadCompressedUInt32();
            ushort packed = ReadUInt16();
            int day = packed & gfviii.cnjjhw(65);
            int month = (packed >> gfviii.cnjjhw(3)) & gfviii.cnjjhw(33);
            return new DateTime((int)year, month, day);
        }

        public uint ReadCompressedUInt32()
        {
            // Flag bits in the first byte select a one-, two- or four-byte encoding, and masking
            // strips those flags from the value. C# evaluates operands left to right, so the
            // ReadByte calls consume bytes in the written order.
            byte first = ReadByte();
            if ((first & gfviii.cnjjhw(112)) == 0)
            {
                return first;
            }
            if ((first & gfviii.cnjjhw(25)) == 0)
            {
                return (uint)((first & gfviii.cnjjhw(1473)) << gfviii.cnjjhw(12)) | ReadByte();
            }
            return (uint)((first & gfviii.cnjjhw(1474)) << gfviii.cnjjhw(70)) | ((uint)ReadByte() << gfviii.cnjjhw(36)) | ((uint)ReadByte() << gfviii.cnjjhw(12)) | ReadByte();
        }

        public byte[] ReadByteArray()
        {
            int length = (int)ReadCompressedUInt32();
            // Long payloads first discard any partial byte; short ones return a new array without
            // reading further.
            if (length > gfviii.cnjjhw(226))
            {
                AlignToByte();
            }
            if (length <= gfviii.cnjjhw(1))
            {
                return new byte[gfviii.cnjjhw(1)];
            }
            return ReadBytes(length);
        }

        private void EnsureBits(int bitCount)
        {
            // Works out how many bits are already buffered, then turns the shortfall into a count
            // of whole bytes to fetch.
            bool hasPartialByte = (uint)_bitPosition > (uint)gfviii.cnjjhw(1);
            int available = hasPartialByte ? gfviii.cnjjhw(12) - _bitPosition : gfviii.cnjjhw(1);
            if (bitCount <= available)
            {
                return;
            }
            int missing = bitCount - available;
            int byteCount = missing / gfviii.cnjjhw(12) + (missing % gfviii.cnjjhw(12) == 0 ? gfviii.cnjjhw(1) : gfviii.cnjjhw(0));
            // When a partial byte is held, new bytes land after it so it is not overwritten.
            int offset = hasPartialByte ? gfviii.cnjjhw(0) : gfviii.cnjjhw(1);
            while (byteCount > 0)
            {
                // Stream.Read may return fewer bytes than requested, so the loop continues until
                // all arrive; a non-positive count means the stream has ended.
                int read = _stream.Read(_buffer, offset, byteCount);
                if (read <= 0)
                {
                    ThrowEndOfStream();
                }
                offset += read;
                byteCount -= read;
            }
        }

        private long ReadBitsCore(int bitCount)
        {
            // A request that fits inside the current byte just advances the position. Otherwise
            // the rest of that byte is taken, then whole buffered bytes are shifted in one by one.
            int available = gfviii.cnjjhw(12) - _bitPosition;
            if (bitCount < available)
            {
                long value = ExtractBits(gfviii.cnjjhw(1), _bitPosition, bitCount);
                _bitPosition += bitCount;
                return value;
            }
            long result = ExtractBits(gfviii.cnjjhw(1), _bitPosition, available);
            int remaining = bitCount - available;
            _bitPosition = gfviii.cnjjhw(1);
            if (remaining == 0)
            {
                return result;
            }
            int fullBytes = remaining / gfviii.cnjjhw(12);
            int index;
            for (index = gfviii.cnjjhw(1); index < fullBytes; index += gfviii.cnjjhw(0))
            {
                result <<= gfviii.cnjjhw(12);
                result |= _buffer[index + gfviii.cnjjhw(0)];
            }
            // Leftover bits come from the leading end of the next byte, which is copied to the
            // front slot so the following call resumes inside it.
            _bitPosition = remaining % gfviii.cnjjhw(12);
            if (_bitPosition > gfviii.cnjjhw(1))
            {
                result <<= (_bitPosition & gfviii.cnjjhw(123));
                result |= (byte)ExtractBits(index += gfviii.cnjjhw(0), gfviii.cnjjhw(1), _bitPosition);
                _buffer[gfviii.cnjjhw(1)] = _buffer[index];
            }
            return result;
        }

        private int ExtractBits(int byteIndex, int bitOffset, int bitCount)
        {
            // Shifts the byte right so the wanted bits sit at the bottom, then masks to bitCount
            // bits; a larger bitOffset selects bits further toward the low end.
            int shift = gfviii.cnjjhw(12) - bitCount;
            return (_buffer[byteIndex] >> ((shift - bitOffset) & gfviii.cnjjhw(65))) & (gfviii.cnjjhw(226) >> (shift & gfviii.cnjjhw(65)));
        }
    }
}
