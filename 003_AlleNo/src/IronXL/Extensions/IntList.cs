/*
 * Append-only list of ints. Add doubles the backing array, which starts with 16 slots, whenever it
 * is full and copies the used values across. ToArray returns a copy trimmed to Count.
 */
using System;

namespace IronXL.Extensions
{
	internal sealed class IntList
	{
		private int[] items;

		private int count;

		public int Count
		{
			get
			{
				return this.count;
			}
		}

		public int this[int index]
		{
			get
			{
				return this.items[index];
			}
		}

		public IntList()
		{
			this.items = new int[16];
		}

		public int Add(int value)
		{
			if (this.count == this.items.Length)
			{
				int num = this.count * 2;
				int[] array = new int[num];
				Array.Copy(this.items, 0, array, 0, this.count);
				this.items = array;
			}
			this.items[this.count] = value;
			// Returns the slot just filled and then advances the count, so the first Add returns
			// 0.
			return this.count++;
		}

		public int[] ToArray()
		{
			int[] array = new int[this.count];
			Array.Copy(this.items, 0, array, 0, this.count);
			return array;
		}
	}
}
