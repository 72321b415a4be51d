/*
 * Interns sequences of mafhzh: Create looks each array up in a static cache keyed by Key and
 * returns the cached instance on a hit. Slice and Concat build new arrays and pass them through
 * Create, so their results are shared instances as well. Null and zero-length input map to Empty,
 * and Key computes its hash once per array.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
	internal sealed partial class InternedItems
	{
		private static readonly Dictionary<InternedItems.Key, InternedItems> cache = new Dictionary<InternedItems.Key, InternedItems>();

		public static readonly InternedItems Empty = new InternedItems(Array.Empty<mafhzh>());

		private readonly mafhzh[] items;

		/// <summary>
		/// The caller's array is kept by reference, not copied, and Items returns that same array,
		/// so an array must not be modified after it is passed in.
		/// </summary>
		private InternedItems(mafhzh[] items)
		{
			this.items = items;
		}

		public int Count
		{
			get
			{
				return this.Items.Length;
			}
		}

		public mafhzh[] Items
		{
			get
			{
				return this.items;
			}
		}

		public mafhzh this[int i]
		{
			get
			{
				return this.Items[i];
			}
		}

		public void CopyTo(int sourceIndex, int length, mafhzh[] destination)
		{
			Array.Copy(this.Items, sourceIndex, destination, maflmq.lhgaqa(1), length);
		}

		public static InternedItems Slice(int length, InternedItems source, int start)
		{
			if (length == 0)
			{
				return InternedItems.Empty;
			}
			int sliceLength = length;
			int sourceCount = source.Count;
			// A full-length slice returns source itself without looking at start, so start is
			// ignored in that case.
			if (sliceLength == sourceCount)
			{
				return source;
			}
			mafhzh[] sourceItems = source.Items;
			mafhzh[] slice = new mafhzh[length];
			Array.ConstrainedCopy(sourceItems, start, slice, maflmq.lhgaqa(1), length);
			return InternedItems.Create(slice);
		}

		public static InternedItems Create(params mafhzh[] items)
		{
			if (items != null)
			{
				if (items.Length != 0)
				{
					InternedItems.Key key = new InternedItems.Key(items);
					InternedItems interned;
					// On a miss, the given array itself becomes the storage of the new cached
					// instance.
					if (!InternedItems.cache.TryGetValue(key, out interned))
					{
						interned = new InternedItems(items);
						InternedItems.cache.Add(key, interned);
					}
					return interned;
				}
			}
			return InternedItems.Empty;
		}

		public static InternedItems Concat(InternedItems first, InternedItems second)
		{
			mafhzh[] firstItems = first.Items;
			// When either side is empty the other instance is returned unchanged, with no
			// allocation and no cache lookup.
			if (firstItems.Length == 0)
			{
				return second;
			}
			mafhzh[] secondItems = second.Items;
			if (secondItems.Length == 0)
			{
				return first;
			}
			mafhzh[] combined = new mafhzh[firstItems.Length + secondItems.Length];
			Array.Copy(firstItems, maflmq.lhgaqa(1), combined, maflmq.lhgaqa(1), firstItems.Length);
			Array.Copy(secondItems, maflmq.lhgaqa(1), combined, firstItems.Length, secondItems.Length);
			return InternedItems.Create(combined);
		}

		[mafhti]
		private partial struct Key : IEquatable<InternedItems.Key>
		{
			private readonly mafhzh[] items;

			private readonly int hashCode;

			/// <summary>
			/// The hash is computed once here and returned by GetHashCode. For each element it
			/// first scales the running hash by shift-and-subtract, then XORs in the element's
			/// hash, so a null element adds only the scaling step.
			/// </summary>
			public Key(mafhzh[] items)
			{
				this.items = items;
				int hash = maflmq.lhgaqa(4319);
				for (int index = maflmq.lhgaqa(1); index < items.Length; index += maflmq.lhgaqa(0))
				{
					mafhzh item = items[index];
					hash = (hash << maflmq.lhgaqa(4)) - hash;
					if (item != null)
					{
						hash ^= item.GetHashCode();
					}
				}
				this.hashCode = hash;
			}

			public override int GetHashCode()
			{
				return this.hashCode;
			}
		}
	}
}
