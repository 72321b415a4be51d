/*
 * EncryptionProperty wraps one XML element. Its LoadXml checks the element's local name and
 * namespace URI against fixed values and throws CryptographicException on a mismatch. It then
 * stores the element and two attribute values read through qqynsg.nyobkz. GetXml imports the
 * stored element into another document, so LoadXml has to succeed first.
 * EncryptionPropertyCollection is an IList over a private ArrayList, and its object-typed IList
 * members reject anything that is not an EncryptionProperty. The remaining members forward
 * straight to the list.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Xml;
using System.Security.Cryptography;
namespace AlleNo.Extensions
{
	internal sealed class EncryptionProperty
	{
		private string secondAttribute;
		private string firstAttribute;
		private XmlElement element;
		private XmlElement cachedXml;
		internal XmlElement GetXml(XmlDocument document)
		{
			// The deep-copy flag depends on whether qqytdz.bvtfwh(0) is positive, and element
			// stays null until LoadXml succeeds.
			return document.ImportNode(element, (global::qqytdz.bvtfwh(0) > 0) ? true : false) as XmlElement;
		}
		public void LoadXml(XmlElement value)
		{
			if (value == null)
			{
				throw new ArgumentNullException(global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(47384), global::qqytdz.bvtfwh(582)));
			}
			// The != comparisons are ordinal and case-sensitive, and a wrong local name or a wrong
			// namespace alone is enough to reject the element.
			if (value.LocalName != global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(47464), global::qqytdz.bvtfwh(452)) || value.NamespaceURI != global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(47455), global::qqytdz.bvtfwh(583)))
			{
				throw new CryptographicException(global::qqynpq.hualdn(global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(47603), global::qqytdz.bvtfwh(584))));
			}
			// Nothing is assigned until the check passes, so a rejected element leaves any earlier
			// state untouched.
			cachedXml = value;
			firstAttribute = global::qqynsg.nyobkz(value, global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(47730), global::qqytdz.bvtfwh(587)), global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(47455), global::qqytdz.bvtfwh(583)));
			element = value;
			secondAttribute = global::qqynsg.nyobkz(value, global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(47689), global::qqytdz.bvtfwh(588)), global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(47455), global::qqytdz.bvtfwh(583)));
		}
	}
	/// <summary>
	/// DefaultMember names ItemOf for reflection-based callers, while C# indexing goes through the
	/// explicit IList indexer.
	/// </summary>
	[DefaultMember("ItemOf")]
	internal sealed class EncryptionPropertyCollection : IList, ICollection, IEnumerable
	{
		/// <summary>
		/// This list is assigned only in the constructor and is never replaced, so IsFixedSize and
		/// IsReadOnly always report false.
		/// </summary>
		private ArrayList items;
		public EncryptionPropertyCollection()
		{
			items = new ArrayList();
		}
		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}
		public int Count
		{
			get
			{
				return items.Count;
			}
		}
		int IList.Add(object value)
		{
			// The `is` test is false for null, so null is refused here even though the typed Add
			// accepts it.
			if (!(value is EncryptionProperty))
			{
				throw new ArgumentException(global::qqynpq.hualdn(global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(47708), global::qqytdz.bvtfwh(589))), global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(47817), global::qqytdz.bvtfwh(590)));
			}
			return items.Add(value);
		}
		public int Add(EncryptionProperty value)
		{
			return items.Add(value);
		}
		public void Clear()
		{
			items.Clear();
		}
		/// <summary>
		/// A non-EncryptionProperty argument, null included, throws here instead of returning
		/// false.
		/// </summary>
		bool IList.Contains(object value)
		{
			if (!(value is EncryptionProperty))
			{
				throw new ArgumentException(global::qqynpq.hualdn(global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(47833), global::qqytdz.bvtfwh(591))), global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(47990), global::qqytdz.bvtfwh(592)));
			}
			return items.Contains(value);
		}
		int IList.IndexOf(object value)
		{
			if (!(value is EncryptionProperty))
			{
				throw new ArgumentException(global::qqynpq.hualdn(global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(47942), global::qqytdz.bvtfwh(593))), global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(48115), global::qqytdz.bvtfwh(216)));
			}
			return items.IndexOf(value);
		}
		void IList.Insert(int index, object value)
		{
			if (!(value is EncryptionProperty))
			{
				throw new ArgumentException(global::qqynpq.hualdn(global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(48067), global::qqytdz.bvtfwh(594))), global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(42096), global::qqytdz.bvtfwh(595)));
			}
			items.Insert(index, value);
		}
		void IList.Remove(object value)
		{
			if (!(value is EncryptionProperty))
			{
				throw new ArgumentException(global::qqynpq.hualdn(global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(42048), global::qqytdz.bvtfwh(596))), global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(42237), global::qqytdz.bvtfwh(597)));
			}
			items.Remove(value);
		}
		public void RemoveAt(int index)
		{
			items.RemoveAt(index);
		}
		public bool IsFixedSize
		{
			get
			{
				return items.IsFixedSize;
			}
		}
		public bool IsReadOnly
		{
			get
			{
				return items.IsReadOnly;
			}
		}
		/// <summary>
		/// This cast also passes for a stored null, and an index outside 0..Count-1 throws from the
		/// ArrayList.
		/// </summary>
		public EncryptionProperty ItemOf(int index)
		{
			return (EncryptionProperty)items[index];
		}
		object IList.this[int index]
		{
			get
			{
				return items[index];
			}
			set
			{
				if (!(value is EncryptionProperty))
				{
					throw new ArgumentException(global::qqynpq.hualdn(global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(42189), global::qqytdz.bvtfwh(598))), global::qqyoen.nqiuyv(global::qqytdy.bvtfwe(42362), global::qqytdz.bvtfwh(599)));
				}
				items[index] = value;
			}
		}
		public void CopyTo(Array array, int index)
		{
			items.CopyTo(array, index);
		}
		/// <summary>
		/// SyncRoot is the list's own root and IsSynchronized reports the list's setting, so
		/// callers that share a collection across threads must do their own locking on SyncRoot.
		/// </summary>
		public object SyncRoot
		{
			get
			{
				return items.SyncRoot;
			}
		}
		public bool IsSynchronized
		{
			get
			{
				return items.IsSynchronized;
			}
		}
	}
}
