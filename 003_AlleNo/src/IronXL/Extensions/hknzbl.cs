using System;
using System.IO;
using System.Text;

namespace IronXL.Extensions
{
	/// <summary>
	/// A variation of .NET's binary writer for the opposite (big-endian) byte order.
	/// </summary>
	internal sealed partial class hknzbl : IDisposable
	{
		private Stream output;

		private Encoding encoding;

		private bool closeOutput;

		private byte[] buffer;

		private int pendingBits;

		/// <summary>
		/// Initializes a new instance of the <see cref="T:IronXL.Extensions.hknzbl" /> class based on the supplied stream and using UTF-8 encoding.
		/// </summary>
		/// <param name="stream">The output stream.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// <paramref name="stream" /> is <see langword="null" />.</exception>
		public hknzbl(Stream stream)
			: this(stream, Encoding.UTF8, false)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:IronXL.Extensions.hknzbl" /> class based on the supplied stream and using the specified encoding.
		/// </summary>
		/// <param name="stream">The output stream.</param>
		/// <param name="encoding">The character encoding to use.</param>
		/// <param name="closeStream">Whether the stream is closed when this writer is disposed.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// <paramref name="stream" /> or <paramref name="encoding" /> is <see langword="null" />.</exception>
		public hknzbl(Stream stream, Encoding encoding, bool closeStream)
		{
			if (stream == null)
			{
				throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 63392), hkocwy.eudxrm(1517)));
			}
			if (encoding == null)
			{
				throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 61359), hkocwy.eudxrm(1518)));
			}
			output = stream;
			closeOutput = closeStream;
			this.encoding = encoding;
			buffer = new byte[hkocwy.eudxrm(26)];
		}

		protected void Dispose(bool disposing)
		{
			if (disposing)
			{
				ntkowf();
				Stream stream = output;
				output = null;
				if (stream != null && closeOutput)
				{
					stream.Close();
				}
			}
			output = null;
			encoding = null;
		}

		public void Dispose()
		{
			GC.SuppressFinalize(this);
			Dispose(true);
		}

		/// <summary>
		/// Writes any pending bits to the current stream as one byte, padded with zero bits.
		/// </summary>
		public void ntkowf()
		{
			if (pendingBits == 0)
			{
				return;
			}
			output.WriteByte(buffer[0]);
			pendingBits = 0;
			buffer[0] = 0;
		}

		/// <summary>
		/// Writes a one-bit Boolean value to the current stream, with 0 representing false and 1 representing true.
		/// </summary>
		/// <param name="value">The Boolean value to write</param>
		public void ntkowg(bool value)
		{
			WriteBits(value ? 1 : 0, 1);
		}

		/// <summary>
		/// Writes an arbitrary number of the lowest order bits to the current stream.
		/// </summary>
		/// <param name="value">The value to write</param>
		/// <param name="bitCount">The number of bits to write. This can range from 1 to 64.</param>
		public void ntkowh(long value, int bitCount)
		{
			if (bitCount <= 0 || bitCount > 64)
			{
				throw new ArgumentOutOfRangeException(hknzkg.nwhvvs(hkocxb.eudxrw("", 62945), hkocwy.eudxrm(1519)));
			}
			WriteBits(value, bitCount);
		}

		/// <summary>
		/// Writes a byte to the current stream.
		/// </summary>
		/// <param name="value">The byte value to write</param>
		public void ntkowi(byte value)
		{
			if (pendingBits == 0)
			{
				output.WriteByte(value);
				return;
			}
			WriteBits(value, 8);
		}

		/// <summary>
		/// Writes a byte array to the current stream.
		/// </summary>
		/// <param name="value">The bytes to write</param>
		public void ntkowj(byte[] value)
		{
			if (value == null)
			{
				throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 57744), hkocwy.eudxrm(1520)));
			}
			if (pendingBits == 0)
			{
				output.Write(value, 0, value.Length);
				return;
			}
			for (int i = 0; i < value.Length; i++)
			{
				WriteBits(value[i], 8);
			}
		}

		/// <summary>
		/// Writes a 2-byte signed integer to the current stream.
		/// </summary>
		/// <param name="value">The 2-byte signed integer to write</param>
		public void ntkowk(short value)
		{
			if (pendingBits != 0)
			{
				WriteBits(value, 16);
				return;
			}
			buffer[2] = (byte)value;
			buffer[1] = (byte)(value >> 8);
			output.Write(buffer, 1, 2);
		}

		/// <summary>
		/// Writes a 4-byte signed integer to the current stream.
		/// </summary>
		/// <param name="value">The 4-byte signed integer to write</param>
		public void ntkowl(int value)
		{
			if (pendingBits != 0)
			{
				WriteBits(value, 32);
				return;
			}
			buffer[4] = (byte)value;
			buffer[3] = (byte)(value >> 8);
			buffer[2] = (byte)(value >> 16);
			buffer[1] = (byte)(value >> 24);
			output.Write(buffer, 1, 4);
		}

		/// <summary>
		/// Writes an 8-byte signed integer to the current stream.
		/// </summary>
		/// <param name="value">The 8-byte signed integer to write</param>
		public void ntkowm(long value)
		{
			if (pendingBits != 0)
			{
				WriteBits(value, 64);
				return;
			}
			buffer[8] = (byte)value;
			buffer[1] = (byte)(value >> 56);
			buffer[2] = (byte)(value >> 48);
			buffer[4] = (byte)(value >> 32);
			buffer[7] = (byte)(value >> 8);
			buffer[3] = (byte)(value >> 40);
			buffer[6] = (byte)(value >> 16);
			buffer[5] = (byte)(value >> 24);
			output.Write(buffer, 1, 8);
		}

		/// <summary>
		/// Writes a length-prefixed string to the current stream
		/// </summary>
		/// <param name="value">The string to write</param>
		public void ntkown(string value)
		{
			byte[] bytes = value == null ? new byte[0] : encoding.GetBytes(value);
			ntkowo((uint)bytes.Length);
			for (int i = 0; i < bytes.Length; i++)
			{
				ntkowi(bytes[i]);
			}
		}

		/// <summary>
		/// Writes a length-prefixed byte array to the current stream.
		/// </summary>
		/// <param name="value">The bytes to write</param>
		public void ntkowp(byte[] value)
		{
			int length = hknyzm.qmcens(value) ? 0 : value.Length;
			ntkowo((uint)length);
			if (length <= 0)
			{
				return;
			}
			if (length > 255)
			{
				ntkowf();
			}
			ntkowj(value);
		}

		/// <summary>
		/// Writes a <see cref="T:System.DateTime" /> to the current stream as a packed 16-bit date.
		/// </summary>
		/// <param name="value">The <see cref="T:System.DateTime" /> to write</param>
		public void ntkowq(DateTime value)
		{
			int year = value.Year - 1980;
			if (year < 0)
			{
				year = 0;
			}
			else if (year > 127)
			{
				year = 127;
			}
			int packed = value.Day;
			packed |= value.Month << 5;
			packed |= year << 9;
			ntkowk((short)packed);
		}

		/// <summary>
		/// Writes a <see cref="T:System.DateTime" /> to the current stream with binary representation.
		/// </summary>
		/// <param name="value">The <see cref="T:System.DateTime" /> to write</param>
		public void ntkowr(DateTime value)
		{
			ntkowo((uint)value.Year);
			int packed = value.Day;
			packed |= value.Month << 5;
			ntkowk((short)packed);
		}

		private void WriteBits(long value, int bitCount)
		{
			int freeBits = 8 - pendingBits;
			if (bitCount < freeBits)
			{
				int mask = 0xFF >> (8 - bitCount);
				buffer[0] = (byte)(buffer[0] | (byte)((value & mask) << (freeBits - bitCount)));
				pendingBits += bitCount;
				return;
			}
			int remaining = bitCount - freeBits;
			buffer[0] |= (byte)((value >> remaining) & (0xFF >> pendingBits));
			pendingBits = 0;
			if (remaining == 0)
			{
				output.WriteByte(buffer[0]);
				buffer[0] = 0;
				return;
			}
			int fullBytes = remaining / 8;
			int index = 1;
			while (index <= fullBytes)
			{
				remaining -= 8;
				buffer[index] = (byte)(value >> remaining);
				index++;
			}
			output.Write(buffer, 0, index);
			pendingBits = remaining % 8;
			if (pendingBits > 0)
			{
				value <<= 8 - pendingBits;
				buffer[0] = (byte)value;
			}
			else
			{
				buffer[0] = 0;
			}
		}
	}
}
