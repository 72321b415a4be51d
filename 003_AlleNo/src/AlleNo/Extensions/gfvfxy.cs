/*
 * Keeps an ordered, editable list of named-value entries (gfvfxw) that can also be used as a
 * standard IList of those entries. Every member reads or changes the one list held in _properties.
 * Looking up by name scans from the start and returns the first entry with that name, so duplicate
 * names can exist and later ones are hidden from the string indexer. The several add methods
 * differ only in which values they skip. ToString passes the whole list to a gfvfxu writer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal sealed class gfvfxy : gfvfxv, IList<gfvfxw>, ICollection<gfvfxw>, IEnumerable<gfvfxw>, IEnumerable
    {
        /// <summary>
        /// atntpt returns this same list instance, so changes made through it act on this object
        /// directly.
        /// </summary>
        private List<gfvfxw> _properties;

        public List<gfvfxw> atntpt
        {
            get { return _properties; }
        }

        [IndexerName("atntpu")]
        public object this[string property]
        {
            get
            {
                // Returns the value of the first entry whose ttrprv equals the name, or null if
                // there is none, so a missing name and a stored null value look the same to the
                // caller.
                gfvfxw item = FindProperty(property);
                if (item != null)
                {
                    return item.ttrprw;
                }
                return null;
            }
            set
            {
                // Overwrites the first matching entry in place; otherwise appends a new entry
                // through paqxev, even when value is null. Setting "a" twice updates one entry
                // rather than adding a second.
                gfvfxw item = FindProperty(property);
                if (item != null)
                {
                    item.ttrprw = value;
                    return;
                }
                paqxev(property, value);
            }
        }

        [IndexerName("atntpu")]
        public gfvfxw this[int index]
        {
            get { return _properties[index]; }
            set
            {
                // Rejects null so that this setter never puts a null entry into the list.
                if (value == null)
                {
                    throw new ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("", 57696), gfviii.cnjjhw(984)));
                }
                _properties[index] = value;
            }
        }

        public override bool xhnjth
        {
            get { return true; }
        }

        public int Count
        {
            get { return _properties.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public gfvfxy()
        {
            _properties = new List<gfvfxw>();
        }

        public void Clear()
        {
            _properties.Clear();
        }

        public override void Add(object value)
        {
            // A null value is ignored, a gfvfxw goes to the typed overload, an IDictionary is
            // expanded into one entry per string key, and any other type throws
            // NotSupportedException.
            if (value == null)
            {
                return;
            }
            gfvfxw property = value as gfvfxw;
            if (property != null)
            {
                Add(property);
                return;
            }
            if (value is IDictionary)
            {
                paqxew((IDictionary)value);
                return;
            }
            throw new NotSupportedException(string.Format(gfvgif.fmuscf(gfviil.cnjjig("", 59995), gfviii.cnjjhw(1104)), value.GetType()));
        }

        public void Add(gfvfxw property)
        {
            if (property == null)
            {
                throw new ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("", 62971), gfviii.cnjjhw(1105)));
            }
            _properties.Add(property);
        }

        /// <summary>
        /// Skips only null values; empty strings and empty lists are still added.
        /// </summary>
        public void paqxet(string name, object value)
        {
            if (value == null)
            {
                return;
            }
            _properties.Add(new gfvfxw(name, value));
        }

        /// <summary>
        /// Also skips empty strings and any IList with Count 0, so "" or an empty array is dropped,
        /// while "0" or a one-item list is kept.
        /// </summary>
        public void paqxeu(string name, object value)
        {
            if (value == null)
            {
                return;
            }
            if (value is string && string.IsNullOrEmpty((string)value))
            {
                return;
            }
            if (value is IList && ((IList)value).Count == 0)
            {
                return;
            }
            _properties.Add(new gfvfxw(name, value));
        }

        /// <summary>
        /// Appends unconditionally, including a null value and a name that already exists.
        /// </summary>
        public void paqxev(string name, object value)
        {
            _properties.Add(new gfvfxw(name, value));
        }

        public void paqxew(IDictionary dictionary)
        {
            if (dictionary == null)
            {
                return;
            }
            foreach (DictionaryEntry entry in dictionary)
            {
                // Entries with non-string keys are silently dropped; values, including null, are
                // kept, in the dictionary's enumeration order.
                if (entry.Key is string)
                {
                    _properties.Add(new gfvfxw((string)entry.Key, entry.Value));
                }
            }
        }

        /// <summary>
        /// Skips both null and empty strings.
        /// </summary>
        public void paqxex(string name, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            _properties.Add(new gfvfxw(name, (object)value));
        }

        public override string ToString()
        {
            // The inherited xhnjtg setting is copied into the writer before writing, so the text
            // follows this object's setting.
            gfvfxu writer = new gfvfxu { qdxeiz = xhnjtg };
            writer.itlxtl(this);
            return writer.ToString();
        }

        public IEnumerator<gfvfxw> GetEnumerator()
        {
            return _properties.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public int IndexOf(gfvfxw property)
        {
            return _properties.IndexOf(property);
        }

        public void Insert(int index, gfvfxw property)
        {
            // Rejects null in the same way as Add and the int indexer.
            if (property == null)
            {
                throw new ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("", 61863), gfviii.cnjjhw(1106)));
            }
            _properties.Insert(index, property);
        }

        public void RemoveAt(int index)
        {
            _properties.RemoveAt(index);
        }

        public bool Remove(gfvfxw property)
        {
            return _properties.Remove(property);
        }

        public bool Contains(gfvfxw property)
        {
            return _properties.Contains(property);
        }

        public void CopyTo(gfvfxw[] array, int arrayIndex)
        {
            _properties.CopyTo(array, arrayIndex);
        }

        private gfvfxw FindProperty(string name)
        {
            int index = IndexOfProperty(name);
            if (index == -1)
            {
                return null;
            }
            return _properties[index];
        }

        private int IndexOfProperty(string name)
        {
            // Linear scan from index 0, skipping null items, so the first match wins and each
            // lookup takes time proportional to Count.
            for (int i = 0; i < _properties.Count; i++)
            {
                gfvfxw item = _properties[i];
                if (item != null && item.ttrprv == name)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
