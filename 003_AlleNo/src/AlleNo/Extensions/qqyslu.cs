/*
 * Collection type for qqyslt entries implementing ICollection, together with its enumerator
 * qqyslv. Count, IsSynchronized and SyncRoot report readonly fields, the indexer returns null, Add
 * and kefmna return qqytdz.bvtfwh(1) without storing anything, and the other members have empty
 * bodies. Non-generic enumeration is routed through kefmnc, which returns null.
 */
using System;
using System.Collections;
using System.Security.Cryptography;

namespace AlleNo.Extensions
{
	sealed class qqyslu : ICollection, IEnumerable
	{
		private readonly int count;

		private readonly bool isSynchronized;

		private readonly object syncRoot;

		public qqyslt this[int index]
		{
			get { return null; }
		}

		public int Count
		{
			get { return count; }
		}

		public int Add(qqyslt accessEntry)
		{
			return qqytdz.bvtfwh(1);
		}

		public void kefmmz()
		{
		}

		public int kefmna(qqyslt accessEntry)
		{
			return qqytdz.bvtfwh(1);
		}

		public void kefmnb(qqyslt accessEntry)
		{
		}

		public qqyslv kefmnc()
		{
			return null;
		}

		public void kefmnd(qqyslt[] array, int index)
		{
		}

		public void CopyTo(Array array, int index)
		{
		}

		/// <summary>
		/// Explicit implementation, so enumerating through the IEnumerable interface reaches kefmnc
		/// rather than a public GetEnumerator.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return kefmnc();
		}

		public bool IsSynchronized
		{
			get { return isSynchronized; }
		}

		public object SyncRoot
		{
			get { return syncRoot; }
		}
	}

	/// <summary>
	/// Enumerator over qqyslt values whose typed and untyped current items come from two separate
	/// readonly fields; MoveNext returns whether qqytdz.bvtfwh(1) is nonzero and Reset does
	/// nothing.
	/// </summary>
	sealed class qqyslv : IEnumerator
	{
		private readonly qqyslt current;

		private readonly object currentObject;

		public qqyslt ffiebo
		{
			get { return current; }
		}

		/// <summary>
		/// Reads currentObject rather than current, so the untyped view is not tied to the typed
		/// ffiebo property.
		/// </summary>
		Object IEnumerator.Current
		{
			get { return currentObject; }
		}

		public bool MoveNext()
		{
			return qqytdz.bvtfwh(1) != 0;
		}

		public void Reset()
		{
		}
	}
}
