/*
 * Reads bits, bytes, integers, variable-length integers, strings and packed dates from a wrapped
 * Stream. Stream bytes are pulled into the reused _buffer by EnsureBits, and _bitPosition marks
 * how far the current buffered byte has been consumed. Each typed read first calls EnsureBits for
 * the bits it needs. It then either combines whole buffered bytes directly or hands off to
 * ReadBitsCore. ReadBitsCore uses ExtractBits to take bit runs from the buffer and carries a
 * partly used byte forward for the next read.
 */
using System;
using System.IO;
using System.Text;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
	internal sealed class BitStreamReader : IDisposable
	{
		private Stream _stream;

		private Encoding _encoding;

		private bool _leaveOpen;

		/// <summary>
		/// Fixed-size scratch array that EnsureBits fills and the read methods decode; it is
		/// allocated once in the constructor and never resized.
		/// </summary>
		private byte[] _buffer;

		/// <summary>
		/// Offset within the current buffered byte; ReadBitsCore advances it and AlignToByte
		/// overwrites it, and the typed reads use it to choose between direct byte decoding and
		/// ReadBitsCore.
		/// </summary>
		private int _bitPosition;

		public Stream BaseStream
		{
			get { return _stream; }
		}

		/// <summary>
		/// Uses UTF-8 for ReadString, with the leave-open flag fixed by a constant.
		/// </summary>
		public BitStreamReader(Stream stream)
			: this(stream, Encoding.UTF8, maflmq.lhgaqa(1) != 0)
		{
		}

		public BitStreamReader(Stream stream, Encoding encoding, bool leaveOpen)
		{
			if ((stream == null ? maflmq.lhgaqa(1) : maflmq.lhgaqa(0)) == 0)
			{
				throw new ArgumentNullException(maffyx.tirrdy(maflmp.lhgapx(116698), maflmq.lhgaqa(2179)));
			}
			if ((encoding == null ? maflmq.lhgaqa(1) : maflmq.lhgaqa(0)) == 0)
			{
				throw new ArgumentNullException(maffyx.tirrdy(maflmp.lhgapx(116682), maflmq.lhgaqa(2180)));
			}
			_stream = stream;
			_encoding = encoding;
			_leaveOpen = leaveOpen;
			// EnsureBits writes into this array at computed offsets, so its length bounds how many
			// bytes one value can need.
			_buffer = new byte[maflmq.lhgaqa(22)];
		}

		/// <summary>
		/// The wrapped stream is detached before it may be closed, and the _leaveOpen flag decides
		/// whether Close is called on it; _stream and _encoding are cleared on both branches.
		/// </summary>
		protected void Dispose(bool disposing)
		{
			if ((disposing ? maflmq.lhgaqa(1) : maflmq.lhgaqa(0)) == 0)
			{
				Stream stream = _stream;
				_stream = null;
				if ((stream != null ? maflmq.lhgaqa(1) : maflmq.lhgaqa(0)) == 0)
				{
					if ((_leaveOpen ? maflmq.lhgaqa(0) : maflmq.lhgaqa(1)) == 0)
					{
						stream.Close();
					}
				}
			}
			_stream = null;
			_encoding = null;
		}

		public void Dispose()
		{
			GC.SuppressFinalize(this);
			Dispose(maflmq.lhgaqa(0) != 0);
		}

		internal static void ThrowEndOfStream()
		{
			throw new EndOfStreamException(maffyx.tirrdy(maflmp.lhgapx(116659), maflmq.lhgaqa(2181)));
		}

		/// <summary>
		/// Overwrites _bitPosition without touching the stream, so the next read starts from that
		/// fixed position in the buffered byte.
		/// </summary>
		internal void AlignToByte()
		{
			_bitPosition = maflmq.lhgaqa(1);
		}

		public bool ReadBit()
		{
			EnsureBits(maflmq.lhgaqa(0));
			return ReadBitsCore(maflmq.lhgaqa(0)) > maflmq.lhgaqa(1);
		}

		public long ReadBits(int bitCount)
		{
			// Rejects counts outside a fixed range before any bytes are read, so a bad argument
			// consumes nothing from the stream.
			if (bitCount > maflmq.lhgaqa(23) || bitCount <= maflmq.lhgaqa(1))
			{
				throw new ArgumentOutOfRangeException(maffyx.tirrdy(maflmp.lhgapx(116578), maflmq.lhgaqa(2182)));
			}
			EnsureBits(bitCount);
			return ReadBitsCore(bitCount);
		}

		public byte ReadByte()
		{
			EnsureBits(maflmq.lhgaqa(8));
			// When this branch matches, the byte comes straight from the buffer and _bitPosition
			// is left unchanged.
			if (_bitPosition == 0 ? maflmq.lhgaqa(1) == 0 : maflmq.lhgaqa(0) == 0)
			{
				return _buffer[maflmq.lhgaqa(1)];
			}
			return (byte)ReadBitsCore(maflmq.lhgaqa(8));
		}

		public byte[] ReadBytes(int count)
		{
			if ((count == 0 ? maflmq.lhgaqa(1) : maflmq.lhgaqa(0)) == 0)
			{
				return new byte[maflmq.lhgaqa(1)];
			}
			byte[] array = new byte[count];
			if (_bitPosition == 0 ? maflmq.lhgaqa(1) == 0 : maflmq.lhgaqa(0) == 0)
			{
				// The aligned path reads straight from the stream until the array is full; an
				// early end of stream throws EndOfStreamException.
				int read = maflmq.lhgaqa(1);
				while (read < count)
				{
					int n = _stream.Read(array, read, count - read);
					if (n <= 0)
					{
						ThrowEndOfStream();
					}
					read += n;
				}
			}
			else
			{
				// In the other branch each byte goes through EnsureBits and ReadBitsCore in turn,
				// so the bit offset carries across all the bytes.
				for (int i = maflmq.lhgaqa(1); i < count; i += maflmq.lhgaqa(0))
				{
					EnsureBits(maflmq.lhgaqa(8));
					array[i] = (byte)ReadBitsCore(maflmq.lhgaqa(8));
				}
			}
			return array;
		}

		public int ReadInt32()
		{
			EnsureBits(maflmq.lhgaqa(28));
			if (_bitPosition == 0 ? maflmq.lhgaqa(1) == 0 : maflmq.lhgaqa(0) == 0)
			{
				// Buffered bytes are shifted and ORed together, so their order in the buffer fixes
				// the byte order of the result.
				return _buffer[maflmq.lhgaqa(6)] | (_buffer[maflmq.lhgaqa(5)] << maflmq.lhgaqa(8)) | (_buffer[maflmq.lhgaqa(0)] << maflmq.lhgaqa(34)) | (_buffer[maflmq.lhgaqa(1)] << maflmq.lhgaqa(286));
			}
			return (int)ReadBitsCore(maflmq.lhgaqa(28));
		}

		public long ReadInt64()
		{
			EnsureBits(maflmq.lhgaqa(23));
			if (_bitPosition == 0 ? maflmq.lhgaqa(1) == 0 : maflmq.lhgaqa(0) == 0)
			{
				// The low half is built from bytes cast to uint, so it is zero-extended when ORed
				// into the long; the high half is widened and shifted separately.
				uint low = _buffer[maflmq.lhgaqa(19)] | ((uint)_buffer[maflmq.lhgaqa(20)] << maflmq.lhgaqa(8)) | ((uint)_buffer[maflmq.lhgaqa(4)] << maflmq.lhgaqa(34)) | ((uint)_buffer[maflmq.lhgaqa(7)] << maflmq.lhgaqa(286));
				return ((long)(_buffer[maflmq.lhgaqa(6)] | (_buffer[maflmq.lhgaqa(5)] << maflmq.lhgaqa(8)) | (_buffer[maflmq.lhgaqa(0)] << maflmq.lhgaqa(34)) | (_buffer[maflmq.lhgaqa(1)] << maflmq.lhgaqa(286))) << maflmq.lhgaqa(28)) | low;
			}
			return ReadBitsCore(maflmq.lhgaqa(23));
		}

		public ushort ReadUInt16()
		{
			EnsureBits(maflmq.lhgaqa(34));
			if (_bitPosition == 0 ? maflmq.lhgaqa(1) == 0 : maflmq.lhgaqa(0) == 0)
			{
				return (ushort)(_buffer[maflmq.lhgaqa(0)] | (_buffer[maflmq.lhgaqa(1)] << maflmq.lhgaqa(8)));
			}
			return (ushort)ReadBitsCore(maflmq.lhgaqa(34));
		}

		public string ReadString()
		{
			// The length prefix is a ReadVarUInt32 value cast to int, and the body is then read
			// with ReadBytes and decoded with the stored encoding.
			int length = (int)ReadVarUInt32();
			if ((length == 0 ? maflmq.lhgaqa(1) : maflmq.lhgaqa(0)) == 0)
			{
				return string.Empty;
			}
			byte[] bytes = ReadBytes(length);
			return _encoding.GetString(bytes, maflmq.lhgaqa(1), bytes.Length);
		}

		public DateTime ReadDate()
		{
			ushort num = ReadUInt16();
			// Day, month and year are unpacked from one ushort by masks and shifts; DateTime
			// throws ArgumentOutOfRangeException if the unpacked fields form no valid date.
			int day = num & maflmq.lhgaqa(310);
			int month = (num >> maflmq.lhgaqa(4)) & maflmq.lhgaqa(30);
			return new DateTime((num >> maflmq.lhgaqa(26)) + maflmq.lhgaqa(1793), month, day);
		}

		public DateTime ReadDateWithYear()
		{
			uint num = ReadVarUInt32();
			ushort num2 = ReadUInt16();
			int day = num2 & maflmq.lhgaqa(310);
			int month = (num2 >> maflmq.lhgaqa(4)) & maflmq.lhgaqa(30);
			// The year comes from the variable-length prefix, while month and day use the same
			// packed layout as ReadDate.
			return new DateTime((int)num, month, day);
		}

		/// <summary>
		/// Flag bits in the first byte pick the form: one ReadByte in total, two, or four, with the
		/// masked first byte combined with the later bytes by shifts and OR.
		/// </summary>
		public uint ReadVarUInt32()
		{
			byte first = ReadByte();
			if (((first & maflmq.lhgaqa(871)) == 0 ? maflmq.lhgaqa(1) : maflmq.lhgaqa(0)) == 0)
			{
				return first;
			}
			if (((first & maflmq.lhgaqa(23)) != 0 ? maflmq.lhgaqa(0) : maflmq.lhgaqa(1)) == 0)
			{
				return (uint)(((first & maflmq.lhgaqa(2183)) << maflmq.lhgaqa(8)) | ReadByte());
			}
			return (uint)((first & maflmq.lhgaqa(2184)) << maflmq.lhgaqa(286)) | ((uint)ReadByte() << maflmq.lhgaqa(34)) | ((uint)ReadByte() << maflmq.lhgaqa(8)) | ReadByte();
		}

		public byte[] ReadByteArray()
		{
			int length = (int)ReadVarUInt32();
			if (length <= maflmq.lhgaqa(1))
			{
				return new byte[maflmq.lhgaqa(1)];
			}
			// Above this length AlignToByte runs first, which changes which branch ReadBytes
			// takes.
			if (length > maflmq.lhgaqa(873))
			{
				AlignToByte();
			}
			return ReadBytes(length);
		}

		private void EnsureBits(int bitCount)
		{
			// Compares as uint, so a negative _bitPosition counts as a large value.
			bool hasPartialByte = (uint)_bitPosition > (uint)maflmq.lhgaqa(1);
			int available = (hasPartialByte ? maflmq.lhgaqa(0) : maflmq.lhgaqa(1)) == 0 ? maflmq.lhgaqa(1) : (maflmq.lhgaqa(8) - _bitPosition);
			if (bitCount <= available)
			{
				return;
			}
			int missing = bitCount - available;
			// Turns the missing bit count into a whole number of bytes, with a correction chosen
			// by the remainder.
			int byteCount = (missing / maflmq.lhgaqa(8)) + ((missing % maflmq.lhgaqa(8) == 0 ? maflmq.lhgaqa(1) : maflmq.lhgaqa(0)) != 0 ? maflmq.lhgaqa(0) : maflmq.lhgaqa(1));
			int offset = (hasPartialByte ? maflmq.lhgaqa(0) : maflmq.lhgaqa(1)) != 0 ? maflmq.lhgaqa(0) : maflmq.lhgaqa(1);
			// Short reads are retried; only an end of stream inside a value throws
			// EndOfStreamException.
			while (byteCount > 0)
			{
				// A short read advances offset and lowers byteCount: for example, byteCount 3 read
				// as 2 and then 1 goes 3, 1, 0.
				int n = _stream.Read(_buffer, offset, byteCount);
				if (n <= 0)
				{
					ThrowEndOfStream();
				}
				offset += n;
				byteCount -= n;
			}
		}

		/// <summary>
		/// A request that fits in the current byte only advances _bitPosition. Otherwise the rest
		/// of that byte is taken, then whole buffered bytes are shifted in, and then any leftover
		/// bits come from the next byte.
		/// </summary>
		private long ReadBitsCore(int bitCount)
		{
			int available = maflmq.lhgaqa(8) - _bitPosition;
			if (bitCount < available)
			{
				long bits = ExtractBits(maflmq.lhgaqa(1), _bitPosition, bitCount);
				_bitPosition += bitCount;
				return bits;
			}
			long result = ExtractBits(maflmq.lhgaqa(1), _bitPosition, available);
			int remaining = bitCount - available;
			_bitPosition = maflmq.lhgaqa(1);
			if ((remaining == 0 ? maflmq.lhgaqa(1) : maflmq.lhgaqa(0)) == 0)
			{
				return result;
			}
			int fullBytes = remaining / maflmq.lhgaqa(8);
			int index = maflmq.lhgaqa(1);
			for (; index < fullBytes; index += maflmq.lhgaqa(0))
			{
				result = result << maflmq.lhgaqa(8);
				result |= _buffer[index + maflmq.lhgaqa(0)];
			}
			_bitPosition = remaining % maflmq.lhgaqa(8);
			result = result << (_bitPosition & maflmq.lhgaqa(321));
			if (_bitPosition > maflmq.lhgaqa(1))
			{
				result |= (byte)ExtractBits(index += maflmq.lhgaqa(0), maflmq.lhgaqa(1), _bitPosition);
				// The partly used byte is copied to the slot that the next read extracts from
				// first, so its unread bits stay available.
				_buffer[maflmq.lhgaqa(1)] = _buffer[index];
			}
			return result;
		}

		/// <summary>
		/// Shifts the chosen buffer byte right by an amount derived from startBit and bitCount,
		/// then masks the result with a constant shifted by the same derived amount.
		/// </summary>
		private int ExtractBits(int index, int startBit, int bitCount)
		{
			int shift = maflmq.lhgaqa(8) - bitCount;
			return (_buffer[index] >> ((shift - startBit) & maflmq.lhgaqa(310))) & (maflmq.lhgaqa(873) >> (shift & maflmq.lhgaqa(310)));
		}
	}
}
