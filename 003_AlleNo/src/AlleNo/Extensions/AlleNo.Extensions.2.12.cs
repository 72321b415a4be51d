/*
 * Packs values most significant bit first into a stream, so that fields need not end on byte
 * boundaries. buffer[0] holds a partial byte whose top bitCount bits are filled. While bitCount is
 * zero, writes go straight to the stream as big-endian bytes; otherwise they go through
 * WriteBitsCore, which shifts them across the partial byte. Flush pads the partial byte with zero
 * bits and emits it, and Dispose calls Flush before closing the stream. Strings and byte arrays
 * carry a compressed length prefix of 1, 2 or 4 bytes.
 */
using System;
using System.IO;
using System.Text;

namespace AlleNo.Extensions {
	internal sealed class BitStreamWriter : IDisposable 
	{
		private Stream stream;
		private Encoding encoding;
		private bool leaveOpen;
		private byte[] buffer;
		private int bitCount;

		public BitStreamWriter(Stream output)
			: this(output, Encoding.UTF8, false)
		{

		}

		public BitStreamWriter(Stream output, Encoding textEncoding, bool keepOpen)
		{
			if (output == null)
			{
				throw new ArgumentNullException(maffyx.tirrdy(maflmp.lhgapx(116562), maflmq.lhgaqa(2185)));
			}
			if (textEncoding == null)
			{
				throw new ArgumentNullException(maffyx.tirrdy(maflmp.lhgapx(116546), maflmq.lhgaqa(2186)));
			}
			this.stream = output;
			// Slot 0 is the partial byte; slots 1 to 8 stage whole bytes, enough for one 64-bit
			// value.
			this.buffer = new byte[9];
			this.leaveOpen = keepOpen;
			this.encoding = textEncoding;
		}

		/// <summary>
		/// Flushes pending bits before releasing the stream, and the stream is closed only when
		/// keepOpen was false.
		/// </summary>
		protected void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Flush();
				Stream current = this.stream;
				this.stream = null;
				if (current != null && !this.leaveOpen)
				{
					current.Close();
				}
			}
			this.stream = null;
			this.encoding = null;
		}

		public void Dispose()
		{
			GC.SuppressFinalize(this);
			this.Dispose(true);
		}

		public void Flush()
		{
			// Zero pending bits means nothing is buffered, so an aligned writer emits no padding
			// byte.
			if (this.bitCount == 0)
			{
				return;
			}
			this.stream.WriteByte(this.buffer[0]);
			this.buffer[0] = 0;
			this.bitCount = 0;
		}

		public void WriteBit(bool value)
		{
			this.WriteBitsCore(value ? 1 : 0, 1);
		}

		public void WriteBits(long value, int count)
		{
			if (count <= 0 || count > 64)
			{
				throw new ArgumentOutOfRangeException(maffyx.tirrdy(maflmp.lhgapx(116523), maflmq.lhgaqa(2187)));
			}
			this.WriteBitsCore(value, count);
		}

		public void WriteByte(byte value)
		{
			if (this.bitCount == 0)
			{
				this.stream.WriteByte(value);
				return;
			}
			this.WriteBitsCore((long)value, 8);
		}

		public void WriteBytes(byte[] data)
		{
			if (data == null)
			{
				throw new ArgumentNullException(maffyx.tirrdy(maflmp.lhgapx(116507), maflmq.lhgaqa(2188)));
			}
			if (this.bitCount == 0)
			{
				this.stream.Write(data, 0, data.Length);
				return;
			}
			for (int i = 0; i < data.Length; i++)
			{
				this.WriteBitsCore((long)data[i], 8);
			}
		}

		public void WriteInt16(short value)
		{
			if (this.bitCount != 0)
			{
				this.WriteBitsCore((long)value, 16);
				return;
			}
			// Writes start at slot 1 because slot 0 is reserved for the partial byte.
			this.buffer[2] = (byte)value;
			this.buffer[1] = (byte)(value >> 8);
			this.stream.Write(this.buffer, 1, 2);
		}

		public void WriteInt32(int value)
		{
			if (this.bitCount != 0)
			{
				this.WriteBitsCore((long)value, 32);
				return;
			}
			this.buffer[4] = (byte)value;
			this.buffer[1] = (byte)(value >> 24);
			this.buffer[2] = (byte)(value >> 16);
			this.buffer[3] = (byte)(value >> 8);
			this.stream.Write(this.buffer, 1, 4);
		}

		public void WriteInt64(long value)
		{
			if (this.bitCount != 0)
			{
				this.WriteBitsCore(value, 64);
				return;
			}
			this.buffer[8] = (byte)value;
			this.buffer[1] = (byte)(value >> 56);
			this.buffer[2] = (byte)(value >> 48);
			this.buffer[3] = (byte)(value >> 40);
			this.buffer[4] = (byte)(value >> 32);
			this.buffer[5] = (byte)(value >> 24);
			this.buffer[6] = (byte)(value >> 16);
			this.buffer[7] = (byte)(value >> 8);
			this.stream.Write(this.buffer, 1, 8);
		}

		public void WriteString(string value)
		{
			// A null string is written like an empty one, with length 0 and no bytes.
			byte[] bytes = value == null ? new byte[0] : this.encoding.GetBytes(value);
			this.WriteCompressedUInt32((uint)bytes.Length);
			for (int i = 0; i < bytes.Length; i++)
			{
				this.WriteByte(bytes[i]);
			}
		}

		public void WriteCompressedUInt32(uint value)
		{
			// Values below 0x80 take 1 byte, values below 0x4000 take 2 bytes tagged 10 in the top
			// bits, and larger values take 4 bytes tagged 11.
			if (value < 0x80)
			{
				this.WriteByte((byte)value);
				return;
			}
			if (value < 0x4000)
			{
				this.WriteByte((byte)(0x80 | (int)(value >> 8)));
				this.WriteByte((byte)((int)value & 0xFF));
				return;
			}
			this.WriteByte((byte)((int)(value >> 24) | 0xC0));
			this.WriteByte((byte)((int)(value >> 16) & 0xFF));
			this.WriteByte((byte)((int)(value >> 8) & 0xFF));
			this.WriteByte((byte)((int)value & 0xFF));
		}

		public void WriteByteArray(byte[] data)
		{
			int length = maffpo.kxbqro(data) ? data.Length : 0;
			this.WriteCompressedUInt32((uint)length);
			if (length <= 0)
			{
				return;
			}
			// For arrays longer than 255 bytes, this zero-pads to a byte boundary so WriteBytes
			// can issue one stream write.
			if (length > 0xFF)
			{
				this.Flush();
			}
			this.WriteBytes(data);
		}

		public void WriteDosDate(DateTime date)
		{
			// The year offset from 1980 is clamped to the 7 bits 9–15. Month fills bits 5–8 and
			// day bits 0–4. For example, 2000-03-15 packs as 15 | 96 | 10240 = 10351.
			int year = date.Year - 1980;
			if (year < 0)
			{
				year = 0;
			}
			if (year > 127)
			{
				year = 127;
			}
			int packed = date.Day;
			packed |= date.Month << 5;
			packed |= year << 9;
			this.WriteInt16((short)packed);
		}

		public void WriteDate(DateTime date)
		{
			// The year is stored in full as a compressed value instead of being offset.
			this.WriteCompressedUInt32((uint)date.Year);
			int packed = date.Day;
			packed |= date.Month << 5;
			this.WriteInt16((short)packed);
		}

		private void WriteBitsCore(long value, int count)
		{
			int free = 8 - this.bitCount;
			// The value fits inside the current byte. For example, with bitCount 2 and count 3,
			// the mask is 7 and the bits land at positions 5–3.
			if (count < free)
			{
				int mask = 0xFF >> (8 - count & 7);
				this.buffer[0] |= (byte)((value & mask) << (free - count & 63));
				this.bitCount += count;
				return;
			}
			int remaining = count - free;
			// The top free bits of the value complete the partial byte.
			this.buffer[0] |= (byte)(value >> (remaining & 63) & (0xFF >> (this.bitCount & 7)));
			this.bitCount = 0;
			if (remaining == 0)
			{
				this.stream.WriteByte(this.buffer[0]);
				this.buffer[0] = 0;
				return;
			}
			// For example, with bitCount 3 and count 10: 5 bits fill buffer[0], which is written,
			// and the remaining 5 bits are shifted up by 3 to start the next partial byte.
			int fullBytes = remaining / 8;
			int index = 1;
			while (index <= fullBytes)
			{
				remaining -= 8;
				this.buffer[index] = (byte)(value >> (remaining & 63));
				index++;
			}
			this.stream.Write(this.buffer, 0, index);
			this.buffer[0] = 0;
			this.bitCount = remaining % 8;
			if (this.bitCount > 0)
			{
				value <<= (8 - this.bitCount & 63);
				this.buffer[0] = (byte)value;
			}
		}
	}
}
