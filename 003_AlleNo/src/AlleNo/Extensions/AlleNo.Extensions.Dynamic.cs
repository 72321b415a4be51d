/*
 * Keeps an ordered list of qqynuh entries, each pairing a string txwoes with a txwoet value, and
 * offers both lookup by that string and access by position. The string indexer reads or overwrites
 * the txwoet of the first entry whose txwoes matches, and appends a new entry when none does. The
 * Add overloads and the AddIf helpers append without checking for an existing name, so duplicates
 * can occur and string lookups then see only the earliest one. ToString hands the whole object to
 * a qqynuf instance to produce its text.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal sealed class JsonObject : qqynug, IList<qqynuh>, ICollection<qqynuh>, IEnumerable<qqynuh>, IEnumerable
    {
        private List<qqynuh> _properties;
        public List<qqynuh> Properties => _properties;

        [IndexerName("Property")]
        public object this[string property]
        {
            // Yields null both when no entry has this name and when the matching entry holds a
            // null txwoet, so callers cannot tell the two apart.
            get => GetByKey(property)?.txwoet;
            set
            {
                // Only the first match is changed, in place, keeping its position; an unknown name
                // is appended at the end of the list.
                qqynuh qqynuh = GetByKey(property);
                if (qqynuh != null)
                {
                    qqynuh.txwoet = value;
                }
                else
                {
                    AddProperty(property, value);
                }
            }
        }

        [IndexerName("Property")]
        public qqynuh this[int index]
        {
            get => _properties[index];
            set
            {
                if (value == null)
                    throw new System.ArgumentNullException("value");
                _properties[index] = value;
            }
        }

        public override bool rfrjkd => true;

        public int Count => _properties.Count;

        public bool IsReadOnly => true;

        public JsonObject() => _properties = new List<qqynuh>();

        public void Clear() => _properties.Clear();

        public override void Add(object item)
        {
            // Type checks run in order: an entry is added as is, any IDictionary is expanded into
            // entries, null is ignored silently, and every other type throws
            // NotSupportedException.
            if (item is qqynuh)
            {
                Add((qqynuh)item);
            }
            else if (item is IDictionary)
            {
                AddRange((IDictionary)item);
            }
            else
            {
                if (item == null)
                    return;
                throw new System.NotSupportedException(string.Format("Excel.Deserializing object of type '{0}' is not supported.", item.GetType()));
            }
        }

        public void Add(qqynuh item)
        {
            if (item == null)
                throw new System.ArgumentNullException("item");
            _properties.Add(item);
        }

        public void AddIfNotNull(string name, object value)
        {
            if (value == null)
                return;
            _properties.Add(new qqynuh(name, value));
        }

        public void AddProperty(string name, object value)
        {
            _properties.Add(new qqynuh(name, value));
        }

        public void AddRange(IDictionary dictionary)
        {
            if (dictionary == null)
                return;
            System.Collections.IDictionaryEnumerator enumerator = dictionary.GetEnumerator();
            try
            {
                // Entries come out in the dictionary's own enumeration order.
                while (enumerator.MoveNext())
                {
                    System.Collections.DictionaryEntry current = (System.Collections.DictionaryEntry)enumerator.Current;
                    // Keys that are not strings are skipped without error, while their values,
                    // including null ones, are kept for string keys.
                    if (current.Key is string)
                        _properties.Add(new qqynuh((string)current.Key, current.Value));
                }
            }
            finally
            {
                if (enumerator is System.IDisposable disposable)
                    disposable.Dispose();
            }
        }

        public void AddIfNotEmpty(string name, string value)
        {
            // Both null and zero-length strings are left out, unlike AddProperty, which stores any
            // value.
            if (string.IsNullOrEmpty(value))
                return;
            _properties.Add(new qqynuh(name, value));
        }

        public void AddIfHasValue(string name, System.Nullable<int> value)
        {
            if (!value.HasValue)
                return;
            // A Nullable<int> that has a value boxes to a plain int, so the entry holds an int and
            // not a nullable.
            _properties.Add(new qqynuh(name, value));
        }

        public override string ToString()
        {
            // The qqynuf instance gets ppqdmw through ocrqqt before dhfpfu is given this object,
            // and its ToString supplies the result.
            var serializer = new qqynuf {ocrqqt = ppqdmw};
            serializer.dhfpfu(this);
            return serializer.ToString();
        }

        public IEnumerator<qqynuh> GetEnumerator() => _properties.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        public int IndexOf(qqynuh item) => _properties.IndexOf(item);

        public void Insert(int index, qqynuh item)
        {
            if (item == null)
                throw new System.ArgumentNullException("item");
            _properties.Insert(index, item);
        }

        public void RemoveAt(int index) => _properties.RemoveAt(index);

        public bool Remove(qqynuh item) => _properties.Remove(item);

        public bool Contains(qqynuh item) => _properties.Contains(item);

        public void CopyTo(qqynuh[] array, int arrayIndex) => _properties.CopyTo(array, arrayIndex);

        private qqynuh GetByKey(string key)
        {
            int indexForKey = IndexOfKey(key);
            return indexForKey == -1 ? null : _properties[indexForKey];
        }

        private int IndexOfKey(string key)
        {
            // Linear scan using ordinal, case-sensitive string equality; null entries are skipped,
            // and a null key matches an entry whose txwoes is null.
            for (int index = 0; index < _properties.Count; index++)
            {
                qqynuh qqynuh1 = _properties[index];
                if (qqynuh1 != null && qqynuh1.txwoes == key)
                    return index;
            }
            return -1;
        }
    }
}
