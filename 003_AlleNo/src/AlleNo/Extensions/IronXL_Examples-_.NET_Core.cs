/*
 * Gathers input bytes in a fixed-size buffer and passes each full block to the subclass through
 * tgknpz, counting bytes as it goes. ormtvf feeds bytes singly while the buffer is part-filled,
 * then passes whole blocks straight from the caller's array, then buffers the tail. ormtvb appends
 * a marker byte, pads until bufferOffset is zero, then hands the shifted byte count to tgknqa
 * before tgknqb. tgknpy resets the count, position and buffer.
 */
using System;

namespace AlleNo.Extensions
{
	internal abstract class gfvgdr : gfvgcg
	{
		/// <summary>
		/// Sized once in the constructor; its length is the block size the loops here compare
		/// against.
		/// </summary>
		private byte[] buffer;

		private int bufferOffset;

		private long byteCount;

		internal abstract void tgknpz(byte[] input, int offset);

		internal abstract void tgknqa(long bitLength);

		internal abstract void tgknqb();

		public abstract string yaglly
		{
			get;
		}

		public abstract int tgknpw();

		public abstract int tgknpx(byte[] output, int offset);

		internal gfvgdr()
		{
			buffer = new byte[gfviii.cnjjhw(6)];
		}

		public void ormtve(byte input)
		{
			int index = bufferOffset;
			bufferOffset = index + gfviii.cnjjhw(0);
			buffer[index] = input;
			if (bufferOffset == buffer.Length)
			{
				tgknpz(buffer, gfviii.cnjjhw(1));
				bufferOffset = gfviii.cnjjhw(1);
			}
			byteCount += gfviii.cnjjhw(0);
		}

		public void ormtvf(byte[] input, int offset, int length)
		{
			while (bufferOffset != 0 && length > gfviii.cnjjhw(1))
			{
				ormtve(input[offset]);
				offset += gfviii.cnjjhw(0);
				length -= gfviii.cnjjhw(0);
			}
			while (length > buffer.Length)
			{
				// Whole blocks bypass the buffer, so byteCount is advanced here rather than by
				// ormtve.
				tgknpz(input, offset);
				offset += buffer.Length;
				length -= buffer.Length;
				byteCount += buffer.Length;
			}
			while (length > gfviii.cnjjhw(1))
			{
				ormtve(input[offset]);
				offset += gfviii.cnjjhw(0);
				length -= gfviii.cnjjhw(0);
			}
		}

		public void ormtvb()
		{
			long bitLength = byteCount << gfviii.cnjjhw(5);
			ormtve((byte)gfviii.cnjjhw(112));
			while (bufferOffset != 0)
			{
				ormtve((byte)gfviii.cnjjhw(1));
			}
			tgknqa(bitLength);
			tgknqb();
		}

		public virtual void tgknpy()
		{
			byteCount = gfviii.cnjjhw(1);
			bufferOffset = gfviii.cnjjhw(1);
			Array.Clear(buffer, gfviii.cnjjhw(1), buffer.Length);
		}

		public int ormtvd()
		{
			return gfviii.cnjjhw(25);
		}
	}
}
