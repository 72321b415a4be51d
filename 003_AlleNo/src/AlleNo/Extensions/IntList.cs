/*
 * Growable int list that appends values and returns each new item's index, doubling its array when
 * full; ToArray copies out only the used entries.
 */
using System;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
	internal sealed class IntList
	{
		private int[] items;

		private int count;

		public int Count
		{
			get
			{
				return count;
			}
		}

		[global::System.Runtime.CompilerServices.IndexerName("Item")]
		public int this[int index]
		{
			get
			{
				return items[index];
			}
		}

		public IntList()
		{
			items = new int[16];
		}

		public int Add(int value)
		{
			if (count == items.Length)
			{
				int[] array = new int[count * 2];
				Array.Copy(items, 0, array, 0, count);
				items = array;
			}
			items[count] = value;
			// Returns the index before incrementing, so the first Add yields 0.
			return count++;
		}

		public int[] ToArray()
		{
			int[] array = new int[count];
			Array.Copy(items, 0, array, 0, count);
			return array;
		}
	}
}
