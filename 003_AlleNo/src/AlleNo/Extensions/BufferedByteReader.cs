/*
 * Reads bytes from a buffer that a subclass fills: Fill loads more data and reports whether it
 * succeeded, and each read or skip advances the position and lowers the count of available bytes.
 * ReadTwoBytes builds its value from two reads, the first byte shifted and the second byte added.
 */
namespace AlleNo.Extensions
{
	internal abstract class BufferedByteReader
	{
		private byte[] buffer;
		private int available;
		private int position;
		public abstract void Open();
		public abstract bool Fill();
		public virtual void Skip(int count)
		{
			// Skip acts only when count exceeds the value from maflmq.lhgaqa; it uses up whatever
			// is buffered and refills, and returns early if Fill fails before enough bytes have
			// been skipped.
			if (count > maflmq.lhgaqa(1))
			{
				while (count > this.available)
				{
					count -= this.available;
					if (!this.Fill())
					{
						return;
					}
				}
				this.position += count;
				this.available -= count;
			}
		}
		public virtual void Close()
		{
		}
		public virtual bool ReadTwoBytes(out int value)
		{
			if (!this.EnsureAvailable())
			{
				value = maflmq.lhgaqa(1);
				return maflmq.lhgaqa(1) != 0;
			}
			this.available -= maflmq.lhgaqa(0);
			int index = this.position;
			this.position = index + maflmq.lhgaqa(0);
			value = this.buffer[index] << maflmq.lhgaqa(8);
			// If the second byte cannot be supplied, the first byte stays consumed and value keeps
			// only its shifted part.
			if (!this.EnsureAvailable())
			{
				return maflmq.lhgaqa(1) != 0;
			}
			this.available -= maflmq.lhgaqa(0);
			index = this.position;
			this.position = index + maflmq.lhgaqa(0);
			value += this.buffer[index];
			return maflmq.lhgaqa(0) != 0;
		}
		public virtual bool ReadOneByte(out int value)
		{
			// Fill is called only when the buffer is empty.
			if (this.available == 0 && !this.Fill())
			{
				value = maflmq.lhgaqa(1);
				return maflmq.lhgaqa(1) != 0;
			}
			this.available -= maflmq.lhgaqa(0);
			int index = this.position;
			this.position = index + maflmq.lhgaqa(0);
			value = this.buffer[index];
			return maflmq.lhgaqa(0) != 0;
		}
		public virtual bool EnsureAvailable()
		{
			if (this.available == 0 && !this.Fill())
			{
				return maflmq.lhgaqa(1) != 0;
			}
			return maflmq.lhgaqa(0) != 0;
		}
		protected BufferedByteReader()
		{
		}
	}
}
