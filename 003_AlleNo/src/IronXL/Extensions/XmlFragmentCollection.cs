/*
 * Keeps XmlFragment items in an ArrayList and exposes them as a non-generic IList. The public
 * typed Add and indexer work with XmlFragment directly. Each explicit object-based IList member
 * first checks that its argument is an XmlFragment and throws ArgumentException otherwise. All
 * other members delegate straight to the ArrayList.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace IronXL.Extensions
{
	internal sealed class XmlFragmentCollection : IList, ICollection, IEnumerable
	{
		#region Private Members

		/// <summary>
		/// Created empty in the constructor and never replaced.
		/// </summary>
		private ArrayList m_items;

		#endregion

		#region Constructors

		public XmlFragmentCollection()
		{
			m_items = new ArrayList();
		}

		#endregion

		#region Functions

		public IEnumerator GetEnumerator()
		{
			return m_items.GetEnumerator();
		}

		public int Count
		{
			get
			{
				return m_items.Count;
			}
		}

		/// <summary>
		/// The is test is false for null, so null is rejected here; the return is the new index,
		/// e.g. 0 for the first item.
		/// </summary>
		int IList.Add(object value)
		{
			if (!(value is XmlFragment))
			{
				throw new ArgumentException(yexmrw.abxiid(yexnkv.crgplb(yexryt.qobowp(57925), yexryu.qobowp(684))),
					yexnkv.crgplb(yexryt.qobowp(57912), yexryu.qobowp(685)));
			}
			return m_items.Add(value);
		}

		/// <summary>
		/// Unlike the object overload, this does no check and will store null.
		/// </summary>
		public int Add(XmlFragment item)
		{
			return m_items.Add(item);
		}

		public void Clear()
		{
			m_items.Clear();
		}

		bool IList.Contains(object value)
		{
			if (!(value is XmlFragment))
			{
				throw new ArgumentException(yexmrw.abxiid(yexnkv.crgplb(yexryt.qobowp(57800), yexryu.qobowp(686))),
					yexnkv.crgplb(yexryt.qobowp(57791), yexryu.qobowp(687)));
			}
			return m_items.Contains(value);
		}

		int IList.IndexOf(object value)
		{
			if (!(value is XmlFragment))
			{
				throw new ArgumentException(yexmrw.abxiid(yexnkv.crgplb(yexryt.qobowp(57679), yexryu.qobowp(688))),
					yexnkv.crgplb(yexryt.qobowp(57634), yexryu.qobowp(689)));
			}
			return m_items.IndexOf(value);
		}

		void IList.Insert(int index, object value)
		{
			if (!(value is XmlFragment))
			{
				throw new ArgumentException(yexmrw.abxiid(yexnkv.crgplb(yexryt.qobowp(57650), yexryu.qobowp(690))),
					yexnkv.crgplb(yexryt.qobowp(57505), yexryu.qobowp(691)));
			}
			// An index equal to Count appends; larger indexes make ArrayList throw.
			m_items.Insert(index, value);
		}

		void IList.Remove(object value)
		{
			if (!(value is XmlFragment))
			{
				throw new ArgumentException(yexmrw.abxiid(yexnkv.crgplb(yexryt.qobowp(57521), yexryu.qobowp(692))),
					yexnkv.crgplb(yexryt.qobowp(57380), yexryu.qobowp(693)));
			}
			m_items.Remove(value);
		}

		public void RemoveAt(int index)
		{
			m_items.RemoveAt(index);
		}

		/// <summary>
		/// A default-constructed ArrayList reports false here and for IsReadOnly.
		/// </summary>
		public bool IsFixedSize
		{
			get
			{
				return m_items.IsFixedSize;
			}
		}

		public bool IsReadOnly
		{
			get
			{
				return m_items.IsReadOnly;
			}
		}

		[IndexerName("ItemOf")]
		public XmlFragment this[int index]
		{
			get
			{
				return (XmlFragment)m_items[index];
			}
		}

		object IList.this[int index]
		{
			get
			{
				return m_items[index];
			}
			set
			{
				if (!(value is XmlFragment))
				{
					throw new ArgumentException(yexmrw.abxiid(yexnkv.crgplb(yexryt.qobowp(57396), yexryu.qobowp(694))),
						yexnkv.crgplb(yexryt.qobowp(59307), yexryu.qobowp(695)));
				}
				m_items[index] = value;
			}
		}

		public void CopyTo(Array array, int index)
		{
			m_items.CopyTo(array, index);
		}

		public object SyncRoot
		{
			get
			{
				return m_items.SyncRoot;
			}
		}

		/// <summary>
		/// A plain ArrayList is not synchronized, so callers sharing the collection must lock
		/// SyncRoot themselves.
		/// </summary>
		public bool IsSynchronized
		{
			get
			{
				return m_items.IsSynchronized;
			}
		}

		#endregion
	}
}
