/*
 * A node list backed by an ArrayList that accepts only XmlNode values. Add, Insert and the IList
 * indexer setter check the type and throw ArgumentException otherwise. Reads, removal, counting
 * and enumeration pass straight to the inner list. Order is insertion order, and duplicates are
 * kept.
 */
using System;
using System.Collections;
using System.Xml;

namespace IronXL.Extensions
{
    internal sealed class yexmsn : XmlNodeList, IList, ICollection, IEnumerable
    {
        /// <summary>
        /// Holds only XmlNode items, since every writing path checks the type first; Item relies on
        /// this for its cast.
        /// </summary>
        private ArrayList nodes;

        internal yexmsn()
        {
            nodes = new ArrayList();
        }

        public override XmlNode Item(int index)
        {
            // An index outside 0 to Count-1 throws from the ArrayList.
            return (XmlNode)nodes[index];
        }

        public override IEnumerator GetEnumerator()
        {
            return nodes.GetEnumerator();
        }

        public override int Count
        {
            get
            {
                return nodes.Count;
            }
        }

        public int Add(object value)
        {
            // A null value fails this test too, so null can never be stored.
            if (!(value is XmlNode))
            {
                throw new ArgumentException(yexmrw.abxiid(yexnkv.crgplb(yexryt.qobowp(64265), yexryu.qobowp(413))), yexnkv.crgplb(yexryt.qobowp(64252), yexryu.qobowp(414)));
            }
            // Returns the new item's index, e.g. 2 when two nodes were already present.
            return nodes.Add(value);
        }

        public void Clear()
        {
            nodes.Clear();
        }

        public bool Contains(object value)
        {
            return nodes.Contains(value);
        }

        public int IndexOf(object value)
        {
            return nodes.IndexOf(value);
        }

        public void Insert(int index, object value)
        {
            if (!(value is XmlNode))
            {
                throw new ArgumentException(yexmrw.abxiid(yexnkv.crgplb(yexryt.qobowp(64243), yexryu.qobowp(415))), yexnkv.crgplb(yexryt.qobowp(64102), yexryu.qobowp(416)));
            }
            nodes.Insert(index, value);
        }

        public void Remove(object value)
        {
            // Removes the first equal entry only; an absent value leaves the list unchanged.
            nodes.Remove(value);
        }

        public void RemoveAt(int index)
        {
            nodes.RemoveAt(index);
        }

        /// <summary>
        /// Both size flags come from the inner ArrayList, which the constructor creates as a plain
        /// growable list, so they report false.
        /// </summary>
        public bool IsFixedSize
        {
            get
            {
                return nodes.IsFixedSize;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return nodes.IsReadOnly;
            }
        }

        object IList.this[int index]
        {
            get { return nodes[index]; }
            set
            {
                // Same type rule as Add, so the indexer cannot put a non-node into the list.
                if (!(value is XmlNode))
                {
                    throw new ArgumentException(yexmrw.abxiid(yexnkv.crgplb(yexryt.qobowp(64118), yexryu.qobowp(417))), yexnkv.crgplb(yexryt.qobowp(63973), yexryu.qobowp(418)));
                }
                nodes[index] = value;
            }
        }

        public void CopyTo(Array array, int index)
        {
            nodes.CopyTo(array, index);
        }

        public object SyncRoot
        {
            get
            {
                return nodes.SyncRoot;
            }
        }

        public bool IsSynchronized
        {
            get
            {
                return nodes.IsSynchronized;
            }
        }
    }
}
