/*
 * Writes values to a stream most-significant bit first, mixing bit fields shorter than a byte with
 * whole bytes and big-endian integers. Unfinished bits collect in _buffer[0], and _bitCount counts
 * them. While _bitCount is zero, byte and integer writes go straight to the stream; otherwise
 * WriteBitsCore shifts them in behind the pending bits. Flush writes the partial byte with zero
 * padding, and Dispose flushes before closing the stream unless leaveOpen was set. Strings and
 * buffers carry a compressed length prefix of 1, 2 or 4 bytes.
 */
using System;
using System.IO;
using System.Text;

namespace AlleNo.Extensions;

internal sealed class BigEndianBitWriter : IDisposable
{
	private Stream _stream;

	private Encoding _encoding;

	private bool _leaveOpen;

	/// <summary>
	/// Index 0 is the pending partial byte and indexes 1 to 8 stage big-endian output, so 64 bits
	/// plus a partial byte fit.
	/// </summary>
	private byte[] _buffer;

	/// <summary>
	/// Number of high bits of _buffer[0] already filled, from 0 to 7.
	/// </summary>
	private int _bitCount;

	public BigEndianBitWriter(Stream output)
		: this(output, Encoding.UTF8, leaveOpen: false)
	{
	}

	public BigEndianBitWriter(Stream output, Encoding encoding, bool leaveOpen)
	{
		if (output == null)
		{
			throw new ArgumentNullException("input");
		}
		if (encoding == null)
		{
			throw new ArgumentNullException("encoding");
		}
		_stream = output;
		_leaveOpen = leaveOpen;
		_encoding = encoding;
		_buffer = new byte[9];
		_bitCount = 0;
	}

	protected void Dispose(bool disposing)
	{
		if (disposing)
		{
			Flush();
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
		Dispose(disposing: true);
	}

	public void Flush()
	{
		if (_bitCount == 0)
		{
			return;
		}
		// The unused low bits are still zero, so a partial byte goes out padded with zeros.
		_stream.WriteByte(_buffer[0]);
		_buffer[0] = 0;
		_bitCount = 0;
	}

	public void WriteBit(bool value)
	{
		WriteBitsCore(value ? 1 : 0, 1);
	}

	public void WriteBits(long value, int bitCount)
	{
		if (bitCount <= 0 || bitCount > 64)
		{
			throw new ArgumentOutOfRangeException();
		}
		WriteBitsCore(value, bitCount);
	}

	public void WriteByte(byte value)
	{
		checked
		{
			if (_bitCount != 0)
			{
				WriteBitsCore(value, 8);
				return;
			}
			_stream.WriteByte(value);
		}
	}

	public void WriteBytes(byte[] buffer)
	{
		if (buffer == null)
		{
			throw new ArgumentNullException("buffer");
		}
		if (_bitCount == 0)
		{
			_stream.Write(buffer, 0, buffer.Length);
			return;
		}
		for (int i = 0; i < buffer.Length; i++)
		{
			WriteBitsCore(buffer[i], 8);
		}
	}

	public void WriteInt16(short value)
	{
		if (_bitCount != 0)
		{
			WriteBitsCore(value, 16);
			return;
		}
		_buffer[2] = (byte)value;
		_buffer[1] = (byte)(value >> 8);
		_stream.Write(_buffer, 1, 2);
	}

	public void WriteInt32(int value)
	{
		if (_bitCount != 0)
		{
			WriteBitsCore(value, 32);
			return;
		}
		_buffer[4] = (byte)value;
		_buffer[3] = (byte)(value >> 8);
		_buffer[2] = (byte)(value >> 16);
		_buffer[1] = (byte)(value >> 24);
		_stream.Write(_buffer, 1, 4);
	}

	public void WriteInt64(long value)
	{
		if (_bitCount != 0)
		{
			WriteBitsCore(value, 64);
			return;
		}
		_buffer[8] = (byte)value;
		_buffer[7] = (byte)(value >> 8);
		_buffer[6] = (byte)(value >> 16);
		_buffer[5] = (byte)(value >> 24);
		_buffer[4] = (byte)(value >> 32);
		_buffer[3] = (byte)(value >> 40);
		_buffer[2] = (byte)(value >> 48);
		_buffer[1] = (byte)(value >> 56);
		_stream.Write(_buffer, 1, 8);
	}

	public void WriteString(string value)
	{
		// A null string is written the same way as an empty one, as length 0 with no bytes.
		byte[] array = ((value == null) ? new byte[0] : _encoding.GetBytes(value));
		WriteCompressedUInt32((uint)array.Length);
		foreach (byte b in array)
		{
			WriteByte(b);
		}
	}

	/// <summary>
	/// For example, 300 (0x12C) is at least 0x80 and below 0x4000, so it is written as 0x81 then
	/// 0x2C.
	/// </summary>
	public void WriteCompressedUInt32(uint value)
	{
		if (value < 0x80)
		{
			WriteByte((byte)value);
			return;
		}
		if (value < 0x4000)
		{
			WriteByte((byte)(0x80 | (value >> 8)));
			WriteByte((byte)(value & 0xFF));
			return;
		}
		WriteByte((byte)((value >> 24) | 0xC0));
		WriteByte((byte)((value >> 16) & 0xFF));
		WriteByte((byte)((value >> 8) & 0xFF));
		WriteByte((byte)(value & 0xFF));
	}

	public void WriteBuffer(byte[] buffer)
	{
		int num = ((buffer == null) ? 0 : buffer.Length);
		WriteCompressedUInt32((uint)num);
		if (num > 0)
		{
			if (num > 0xFF)
			{
				// This pads any pending bits so that the long payload is written byte-aligned in
				// one Write call.
				Flush();
			}
			WriteBytes(buffer);
		}
	}

	/// <summary>
	/// Packs day into bits 0-4, month into bits 5-8 and the year since 1980 (clamped to 0..127)
	/// into bits 9-15; for example, 15 March 2000 gives 20&lt;&lt;9 | 3&lt;&lt;5 | 15 = 10351.
	/// </summary>
	public void WriteDosDate(DateTime date)
	{
		int year = date.Year - 1980;
		if (year < 0)
		{
			year = 0;
		}
		else if (year > 127)
		{
			year = 127;
		}
		int data = date.Day;
		data |= date.Month << 5;
		data |= year << 9;
		WriteInt16((short)data);
	}

	public void WriteDate(DateTime date)
	{
		// The year goes out as a compressed integer, and day and month share the following 16
		// bits.
		WriteCompressedUInt32((uint)date.Year);
		int data = date.Day;
		data |= date.Month << 5;
		WriteInt16((short)data);
	}

	/// <summary>
	/// Writes the low bitCount bits of value. For example, with 3 bits pending and 10 to write: the
	/// top 5 fill the current byte, which is written, and the last 5 move to the top of _buffer[0],
	/// leaving _bitCount at 5.
	/// </summary>
	private void WriteBitsCore(long value, int bitCount)
	{
		int free = 8 - _bitCount;
		// The bits fit without completing the current byte, so the masked bits are shifted up
		// under the pending ones.
		if (bitCount < free)
		{
			int mask = 0xFF >> (8 - bitCount);
			_buffer[0] = (byte)(_buffer[0] | (byte)((value & mask) << (free - bitCount)));
			_bitCount += bitCount;
			return;
		}
		int remaining = bitCount - free;
		_buffer[0] |= (byte)((value >> remaining) & (0xFF >> _bitCount));
		_bitCount = 0;
		if (remaining == 0)
		{
			_stream.WriteByte(_buffer[0]);
			_buffer[0] = 0;
			return;
		}
		// Each further whole byte goes into _buffer[1..], and the current byte plus these are
		// written in one call.
		int fullBytes = remaining / 8;
		int count = 1;
		while (count <= fullBytes)
		{
			remaining -= 8;
			_buffer[count] = (byte)(value >> remaining);
			count++;
		}
		_stream.Write(_buffer, 0, count);
		_bitCount = remaining % 8;
		if (_bitCount > 0)
		{
			value <<= 8 - _bitCount;
			_buffer[0] = (byte)value;
		}
		else
		{
			_buffer[0] = 0;
		}
	}
}
