/*
 * Reads values from a stream one bit range at a time: a small byte buffer holds bytes fetched by
 * EnsureBits, and _bitOffset records how far into the current byte the previous read stopped. The
 * fixed-width readers first call EnsureBits for their width. When _bitOffset is zero they take
 * whole bytes straight from the buffer; otherwise they assemble the value through ReadBitsCore and
 * ExtractBits, with earlier bits in higher positions. Strings and byte arrays are prefixed by a
 * variable-length count from ReadPackedUInt32. Dispose(bool) closes the stream while disposing
 * unless leaveOpen was passed.
 */
using System;
using System.Text;
using System.IO;

namespace AlleNo.Extensions
{
    internal sealed class BitStreamReader : IDisposable
    {
        private Stream _stream;

        private Encoding _encoding;

        private bool _leaveOpen;

        /// <summary>
        /// Holds the bytes most recently fetched by EnsureBits. The slot that ReadBitsCore extracts
        /// from first carries the partly consumed byte, and ReadBitsCore copies a trailing partial
        /// byte back into that slot.
        /// </summary>
        private byte[] _buffer;

        /// <summary>
        /// Number of bits already taken from the pending byte; when it is zero the reader is byte
        /// aligned and the typed readers use the direct buffer or stream paths.
        /// </summary>
        private int _bitOffset;

        public Stream BaseStream => _stream;

        public BitStreamReader(Stream stream)
            : this(stream, Encoding.UTF8, pymsha.mckicj(1) != 0)
        {
        }

        /// <summary>
        /// Both the stream and the encoding are required; the encoding is used only by ReadString.
        /// </summary>
        public BitStreamReader(Stream stream, Encoding encoding, bool leaveOpen)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(pymoah.vflain(pymsgz.mckicg(71705), pymsha.mckicj(2179)));
            }
            if (encoding == null)
            {
                throw new ArgumentNullException(pymoah.vflain(pymsgz.mckicg(71689), pymsha.mckicj(2180)));
            }
            _stream = stream;
            _encoding = encoding;
            _leaveOpen = leaveOpen;
            _buffer = new byte[pymsha.mckicj(27)];
        }

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                Stream stream = _stream;
                _stream = null;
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
            GC.SuppressFinalize(this);
            Dispose(pymsha.mckicj(0) != 0);
        }

        internal static void ThrowEndOfStream()
        {
            throw new EndOfStreamException(pymoah.vflain(pymsgz.mckicg(71922), pymsha.mckicj(2181)));
        }

        /// <summary>
        /// Stores the same value ReadBitsCore leaves after using up a byte, which EnsureBits treats
        /// as no pending bits, so any unread bits of the current byte are dropped.
        /// </summary>
        internal void AlignToByte()
        {
            _bitOffset = pymsha.mckicj(1);
        }

        public bool ReadBoolean()
        {
            EnsureBits(pymsha.mckicj(0));
            return ReadBitsCore(pymsha.mckicj(0)) > pymsha.mckicj(1);
        }

        /// <summary>
        /// The count is checked against a lower and an upper bound before any byte is fetched, so
        /// an invalid count consumes nothing from the stream.
        /// </summary>
        public long ReadBits(int count)
        {
            if (count <= pymsha.mckicj(1) || count > pymsha.mckicj(25))
            {
                throw new ArgumentOutOfRangeException(pymoah.vflain(pymsgz.mckicg(71841), pymsha.mckicj(2182)));
            }
            EnsureBits(count);
            return ReadBitsCore(count);
        }

        /// <summary>
        /// In the aligned case the byte EnsureBits just loaded is returned directly and _bitOffset
        /// is left alone; otherwise the byte is built across the pending byte and the next one.
        /// </summary>
        public byte ReadByte()
        {
            EnsureBits(pymsha.mckicj(12));
            if (_bitOffset != 0)
            {
                return (byte)ReadBitsCore(pymsha.mckicj(12));
            }
            return _buffer[pymsha.mckicj(1)];
        }

        /// <summary>
        /// The aligned path reads straight from the stream into the result and bypasses _buffer,
        /// retrying short reads; the unaligned path pulls each byte through EnsureBits and
        /// ReadBitsCore so the bit phase is kept.
        /// </summary>
        public byte[] ReadBytes(int count)
        {
            if (count == 0)
            {
                return new byte[pymsha.mckicj(1)];
            }
            byte[] result = new byte[count];
            if (_bitOffset == 0)
            {
                int offset = pymsha.mckicj(1);
                while (offset < count)
                {
                    int read = _stream.Read(result, offset, count - offset);
                    if (read <= 0)
                    {
                        ThrowEndOfStream();
                    }
                    offset += read;
                }
                return result;
            }
            for (int index = pymsha.mckicj(1); index < count; index += pymsha.mckicj(0))
            {
                EnsureBits(pymsha.mckicj(12));
                result[index] = (byte)ReadBitsCore(pymsha.mckicj(12));
            }
            return result;
        }

        public int ReadInt32()
        {
            EnsureBits(pymsha.mckicj(31));
            if (_bitOffset != 0)
            {
                return (int)ReadBitsCore(pymsha.mckicj(31));
            }
            // Aligned path: buffer slots are shifted into their places without touching
            // _bitOffset, so the reader stays aligned afterwards.
            return _buffer[pymsha.mckicj(5)] | _buffer[pymsha.mckicj(4)] << pymsha.mckicj(12) | _buffer[pymsha.mckicj(0)] << pymsha.mckicj(36) | _buffer[pymsha.mckicj(1)] << pymsha.mckicj(287);
        }

        public long ReadInt64()
        {
            EnsureBits(pymsha.mckicj(25));
            if (_bitOffset != 0)
            {
                return ReadBitsCore(pymsha.mckicj(25));
            }
            // The low half is built as a uint so that OR-ing it into the long result zero-extends
            // rather than sign-extends its top bit.
            uint low = _buffer[pymsha.mckicj(23)] | (uint)_buffer[pymsha.mckicj(9)] << pymsha.mckicj(12) | (uint)_buffer[pymsha.mckicj(3)] << pymsha.mckicj(36) | (uint)_buffer[pymsha.mckicj(6)] << pymsha.mckicj(287);
            return (long)(_buffer[pymsha.mckicj(5)] | _buffer[pymsha.mckicj(4)] << pymsha.mckicj(12) | _buffer[pymsha.mckicj(0)] << pymsha.mckicj(36) | _buffer[pymsha.mckicj(1)] << pymsha.mckicj(287)) << pymsha.mckicj(31) | low;
        }

        public ushort ReadUInt16()
        {
            EnsureBits(pymsha.mckicj(36));
            if (_bitOffset != 0)
            {
                return (ushort)ReadBitsCore(pymsha.mckicj(36));
            }
            return (ushort)(_buffer[pymsha.mckicj(1)] | _buffer[pymsha.mckicj(0)] << pymsha.mckicj(12));
        }

        /// <summary>
        /// The length comes from the packed prefix and the payload from ReadBytes, so an unaligned
        /// string is read bit by bit; the text is decoded with the constructor's encoding.
        /// </summary>
        public string ReadString()
        {
            int length = (int)ReadPackedUInt32();
            if (length == 0)
            {
                return string.Empty;
            }
            byte[] bytes = ReadBytes(length);
            return _encoding.GetString(bytes, pymsha.mckicj(1), bytes.Length);
        }

        /// <summary>
        /// Day, month and a year offset share one UInt16 and are split out with masks and shifts;
        /// the year is the top field plus a fixed base. DateTime throws ArgumentOutOfRangeException
        /// for an impossible combination.
        /// </summary>
        public DateTime ReadDate()
        {
            ushort value = ReadUInt16();
            int day = value & pymsha.mckicj(311);
            int month = value >> pymsha.mckicj(3) & pymsha.mckicj(33);
            return new DateTime((value >> pymsha.mckicj(29)) + pymsha.mckicj(1793), month, day);
        }

        /// <summary>
        /// Same day and month layout as ReadDate, but the full year comes first as a separate
        /// packed integer.
        /// </summary>
        public DateTime ReadDateWithYear()
        {
            uint year = ReadPackedUInt32();
            ushort value = ReadUInt16();
            int day = value & pymsha.mckicj(311);
            int month = value >> pymsha.mckicj(3) & pymsha.mckicj(33);
            return new DateTime((int)year, month, day);
        }

        /// <summary>
        /// Flag bits in the first byte choose the size: neither flag set means one byte in total,
        /// the second test passing means two, and otherwise four. In the two-byte form the value is
        /// the masked first byte shifted up, OR-ed with the second byte.
        /// </summary>
        public uint ReadPackedUInt32()
        {
            byte value = ReadByte();
            if ((value & pymsha.mckicj(871)) == 0)
            {
                return value;
            }
            if ((value & pymsha.mckicj(25)) == 0)
            {
                return (uint)((value & pymsha.mckicj(2183)) << pymsha.mckicj(12) | ReadByte());
            }
            return (uint)((value & pymsha.mckicj(2184)) << pymsha.mckicj(287)) | (uint)ReadByte() << pymsha.mckicj(36) | (uint)ReadByte() << pymsha.mckicj(12) | ReadByte();
        }

        /// <summary>
        /// Small lengths return a fresh array without reading further; large lengths drop any
        /// pending bits before the payload is read.
        /// </summary>
        public byte[] ReadByteArray()
        {
            int length = (int)ReadPackedUInt32();
            if (length <= pymsha.mckicj(1))
            {
                return new byte[pymsha.mckicj(1)];
            }
            if (length > pymsha.mckicj(873))
            {
                AlignToByte();
            }
            return ReadBytes(length);
        }

        /// <summary>
        /// Counts the bits still unread in the pending byte and returns if the request fits.
        /// Otherwise whole bytes are fetched into _buffer, placed after the pending slot when bits
        /// are pending so that byte is kept.
        /// </summary>
        private void EnsureBits(int count)
        {
            bool hasPendingBits = (uint)_bitOffset > (uint)pymsha.mckicj(1);
            int available = hasPendingBits ? pymsha.mckicj(12) - _bitOffset : pymsha.mckicj(1);
            if (count <= available)
            {
                return;
            }
            int missing = count - available;
            // Rounds up so a request for any part of a byte still fetches that whole byte. Short
            // reads are retried; an end of stream ends the record with EndOfStreamException instead
            // of returning stale buffer contents.
            int byteCount = missing / pymsha.mckicj(12) + (missing % pymsha.mckicj(12) != 0 ? pymsha.mckicj(0) : pymsha.mckicj(1));
            int offset = hasPendingBits ? pymsha.mckicj(0) : pymsha.mckicj(1);
            while (byteCount > 0)
            {
                int read = _stream.Read(_buffer, offset, byteCount);
                if (read <= 0)
                {
                    ThrowEndOfStream();
                }
                offset += read;
                byteCount -= read;
            }
        }

        /// <summary>
        /// A request that fits inside the pending byte is extracted and _bitOffset advances.
        /// Otherwise the rest of the pending byte is taken, whole bytes from the buffer are
        /// appended, and then the leading bits of a final partial byte are added.
        /// </summary>
        private long ReadBitsCore(int count)
        {
            int available = pymsha.mckicj(12) - _bitOffset;
            if (count < available)
            {
                long bits = ExtractBits(pymsha.mckicj(1), _bitOffset, count);
                _bitOffset += count;
                return bits;
            }
            long result = ExtractBits(pymsha.mckicj(1), _bitOffset, available);
            int remaining = count - available;
            _bitOffset = pymsha.mckicj(1);
            if (remaining == 0)
            {
                return result;
            }
            int fullBytes = remaining / pymsha.mckicj(12);
            int index = pymsha.mckicj(1);
            while (index < fullBytes)
            {
                result <<= pymsha.mckicj(12);
                result |= _buffer[index + pymsha.mckicj(0)];
                index += pymsha.mckicj(0);
            }
            _bitOffset = remaining % pymsha.mckicj(12);
            // Makes room for the leading bits of the final partial byte before they are OR-ed in.
            result <<= _bitOffset & pymsha.mckicj(322);
            if (_bitOffset <= pymsha.mckicj(1))
            {
                return result;
            }
            index += pymsha.mckicj(0);
            result |= (byte)ExtractBits(index, pymsha.mckicj(1), _bitOffset);
            // Moves the partly used byte into the pending slot so the next call continues from it
            // without another stream read.
            _buffer[pymsha.mckicj(1)] = _buffer[index];
            return result;
        }

        /// <summary>
        /// Shifts the byte right so the wanted field ends at the low bit, then masks it to bitCount
        /// bits.
        /// </summary>
        private int ExtractBits(int index, int bitOffset, int bitCount)
        {
            int shift = pymsha.mckicj(12) - bitCount;
            return _buffer[index] >> (shift - bitOffset & pymsha.mckicj(311)) & pymsha.mckicj(873) >> (shift & pymsha.mckicj(311));
        }
    }
}
