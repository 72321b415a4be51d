/*
 * Builds a growable run of value-type items in one array and tracks count apart from capacity. Add
 * and the Count setter grow the array through EnsureCapacity, and AsSlice hands out ArraySlice
 * views over it. Growth swaps in a new array, so slices taken before a resize still point at the
 * old one.
 */
using System;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
	internal struct ValueListBuilder<T> where T : struct
	{
		public ValueListBuilder(int length)
		{
			this = default(ValueListBuilder<T>);
			Guard.MustBeGreaterThanOrEqualTo(length, 0, nameof(length));
			this.items = new T[length];
			// Starts with length default elements already counted, not as an empty list with that
			// capacity.
			this.count = length;
		}

		public int Count
		{
			get
			{
				return this.count;
			}
			set
			{
				if (value != this.count)
				{
					this.EnsureCapacity(value);
					if (value > 0)
					{
						this.count = value;
					}
					else
					{
						// Negative values clamp to zero, and lowering Count never shrinks or
						// clears the array.
						this.count = 0;
					}
				}
			}
		}

		public ref T this[int index]
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get
			{
				return ref this.items[index];
			}
		}

		public void Add(T item)
		{
			int index = this.count;
			this.Count = index + 1;
			this.items[index] = item;
		}

		public ArraySlice<T> Add(int length, bool clear = true)
		{
			int start = this.count;
			this.Count += length;
			ArraySlice<T> slice = this.AsSlice(start, this.Count - start);
			if (clear)
			{
				// Clearing matters here because Clear and lowering Count leave old values in the
				// slots being reused.
				slice.Span.Clear();
			}
			return slice;
		}

		public void Clear()
		{
			this.count = 0;
		}

		private void EnsureCapacity(int min)
		{
			int length = this.items != null ? this.items.Length : 0;
			if (length >= min)
			{
				return;
			}
			// Doubling is done as uint so that a length past half of int.MaxValue still compares
			// above MaxCapacity instead of wrapping negative. For example, length 4 and min 5 give
			// 8, and length 4 and min 20 give 20.
			uint newCapacity = length == 0 ? (uint)DefaultCapacity : (uint)(length * 2);
			if (newCapacity > (uint)MaxCapacity)
			{
				newCapacity = (uint)MaxCapacity;
			}
			if (newCapacity < min)
			{
				newCapacity = (uint)min;
			}
			T[] newItems = new T[(int)newCapacity];
			if (this.count > 0)
			{
				Array.Copy(this.items, newItems, this.count);
			}
			this.items = newItems;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public ArraySlice<T> AsSlice()
		{
			return this.AsSlice(this.Count);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public ArraySlice<T> AsSlice(int length)
		{
			return new ArraySlice<T>(this.items, 0, length);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public ArraySlice<T> AsSlice(int start, int length)
		{
			return new ArraySlice<T>(this.items, start, length);
		}

		private const int DefaultCapacity = 4;

		private const int MaxCapacity = 2146435071;

		private T[] items;

		private int count;
	}
}
