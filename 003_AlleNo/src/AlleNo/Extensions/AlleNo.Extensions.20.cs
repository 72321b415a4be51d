/*
 * Provides a small in-memory JSON model. The model has an abstract node type and three concrete
 * kinds: a named property, an ordered array of arbitrary values, and an object that holds an
 * ordered list of properties. Text enters through JsonNode.Parse, which passes the string to
 * maffox.grvcnr and returns the node it builds. Text leaves through each node's ToString, which
 * creates a maffor writer, copies the node's Indented flag to it, and passes the node in. The
 * polymorphic Add lets code that builds a tree attach a child to the current node without knowing
 * its concrete kind.
 */
#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    /// <summary>
    /// The IsObject, IsArray and IsProperty flags are all false here, and each subclass overrides
    /// exactly one of them. Callers can therefore test the kind without type casts.
    /// </summary>
    internal abstract class JsonNode
    {
        /// <summary>
        /// The flag is read only by the node's own ToString, where it is copied into the writer. It
        /// is not pushed down to child nodes.
        /// </summary>
        bool indented;
        public abstract void Add(object item);
        /// <summary>
        /// A null input is rejected before any parser is created. Any other string, including an
        /// empty one, is passed to the parser as is.
        /// </summary>
        public static JsonNode Parse(string json)
        {
            if (json == null)
            {
                throw new ArgumentNullException(maffyx.tirrdy(maflmp.lhgapx(67772), maflmq.lhgaqa(1811)));
            }
            maffox parser = new maffox();
            return parser.grvcnr(json);
        }
        public virtual bool IsObject
        {
            get
            {
                return false;
            }
        }
        public virtual bool IsArray
        {
            get
            {
                return false;
            }
        }
        public virtual bool IsProperty
        {
            get
            {
                return false;
            }
        }
        public bool Indented
        {
            get
            {
                return indented;
            }
            set
            {
                indented = value;
            }
        }
    }
    internal sealed class JsonProperty : JsonNode
    {
        string name;
        object value;
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        public object Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
            }
        }
        public override bool IsProperty
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Only the constructor checks for a null name. After construction, the Name setter accepts
        /// any value.
        /// </summary>
        public JsonProperty(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException(maffyx.tirrdy(maflmp.lhgapx(67761), maflmq.lhgaqa(992)));
            }
            Name = name;
        }
        public JsonProperty(string name, object value) : this(name)
        {
            Value = value;
        }
        /// <summary>
        /// This lets one Add call serve both scalar and list properties. If Value already holds a
        /// JsonArray, the item is appended to it. Otherwise Value is replaced. For example, adding
        /// 1 and then 2 to a property whose value is a number leaves the value at 2. Adding them to
        /// a property holding an empty JsonArray leaves that array with [1, 2].
        /// </summary>
        public override void Add(object item)
        {
            if (Value is JsonArray)
            {
                ((JsonArray)Value).Add(item);
                return;
            }
            Value = item;
        }
        public override string ToString()
        {
            maffor writer = new maffor() { nldxwv = Indented };
            writer.cxvgki(this);
            return writer.ToString();
        }
    }
    internal sealed class JsonArray : JsonNode
    {
        /// <summary>
        /// Holds values of any type in insertion order, including nested nodes and nulls. The
        /// public setter can replace the whole list.
        /// </summary>
        System.Collections.Generic.List<object> items;
        public System.Collections.Generic.List<object> Items
        {
            get
            {
                return items;
            }
            set
            {
                items = value;
            }
        }
        public override bool IsArray
        {
            get
            {
                return true;
            }
        }
        public JsonArray()
        {
            Items = new System.Collections.Generic.List<object>();
        }
        public override void Add(object item)
        {
            Items.Add(item);
        }
        public override string ToString()
        {
            maffor writer = new maffor() { nldxwv = Indented };
            writer.cxvgkh(this);
            return writer.ToString();
        }
    }
    /// <summary>
    /// Properties keep their insertion order, and duplicate names are allowed. The positional
    /// members of IList work on that order, and the string indexer finds only the first match by
    /// name.
    /// </summary>
    internal sealed class JsonObject : JsonNode, System.Collections.Generic.IList<JsonProperty>, System.Collections.Generic.ICollection<JsonProperty>, System.Collections.Generic.IEnumerable<JsonProperty>, System.Collections.IEnumerable
    {
        System.Collections.Generic.List<JsonProperty> properties;
        public System.Collections.Generic.List<JsonProperty> Properties
        {
            get
            {
                return properties;
            }
        }
        /// <summary>
        /// A missing name and a property whose value is null both read as null, so the getter
        /// cannot tell them apart. The setter updates the first property with that name in place,
        /// or appends a new one if none exists.
        /// </summary>
        public object this[string property]
        {
            get
            {
                JsonProperty found = FindProperty(property);
                if (found != null)
                {
                    return found.Value;
                }
                return null;
            }
            set
            {
                JsonProperty found = FindProperty(property);
                if (found != null)
                {
                    found.Value = value;
                    return;
                }
                AddProperty(property, value);
            }
        }
        public JsonProperty this[int index]
        {
            get
            {
                return properties[index];
            }
            // Null is refused here and in Add(JsonProperty) and Insert. These three paths
            // therefore never put a null entry into the list.
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException(maffyx.tirrdy(maflmp.lhgapx(67750), maflmq.lhgaqa(1812)));
                }
                properties[index] = value;
            }
        }
        public override bool IsObject
        {
            get
            {
                return true;
            }
        }
        public int Count
        {
            get
            {
                return properties.Count;
            }
        }
        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }
        public JsonObject()
        {
            properties = new System.Collections.Generic.List<JsonProperty>();
        }
        public void Clear()
        {
            properties.Clear();
        }
        /// <summary>
        /// The non-generic entry point, used through JsonNode, sorts the item by its runtime type.
        /// A null item is silently ignored. A JsonProperty is appended. An IDictionary is expanded
        /// into one property per string key. Any other type throws NotSupportedException, with the
        /// item's type formatted into the message.
        /// </summary>
        public override void Add(object item)
        {
            if (item == null)
            {
                return;
            }
            JsonProperty property = item as JsonProperty;
            if (property != null)
            {
                Add(property);
                return;
            }
            if (item is System.Collections.IDictionary)
            {
                AddRange((System.Collections.IDictionary)item);
                return;
            }
            throw new NotSupportedException(string.Format(maffyx.tirrdy(maflmp.lhgapx(67734), maflmq.lhgaqa(1813)), item.GetType()));
        }
        public void Add(JsonProperty item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(maffyx.tirrdy(maflmp.lhgapx(67624), maflmq.lhgaqa(1814)));
            }
            properties.Add(item);
        }
        /// <summary>
        /// Skips only a null value, so values such as 0, false or "" are still added.
        /// </summary>
        public void AddNotNull(string name, object value)
        {
            if (value == null)
            {
                return;
            }
            properties.Add(new JsonProperty(name, value));
        }
        public void AddProperty(string name, object value)
        {
            properties.Add(new JsonProperty(name, value));
        }
        /// <summary>
        /// Entries whose key is not a string are skipped silently. The entries are appended in the
        /// dictionary's own enumeration order, with no check for names already present.
        /// </summary>
        public void AddRange(System.Collections.IDictionary dictionary)
        {
            if (dictionary == null)
            {
                return;
            }
            foreach (System.Collections.DictionaryEntry entry in dictionary)
            {
                if (entry.Key is string)
                {
                    properties.Add(new JsonProperty((string)entry.Key, entry.Value));
                }
            }
        }
        /// <summary>
        /// Unlike AddNotNull, this also drops the empty string.
        /// </summary>
        public void AddNotEmpty(string name, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            properties.Add(new JsonProperty(name, value));
        }
        public override string ToString()
        {
            maffor writer = new maffor() { nldxwv = Indented };
            writer.cxvgkg(this);
            return writer.ToString();
        }
        public System.Collections.Generic.IEnumerator<JsonProperty> GetEnumerator()
        {
            // List<T>.Enumerator is a struct, so this cast boxes it. The returned enumerator still
            // fails if the list is changed during enumeration.
            return (System.Collections.Generic.IEnumerator<JsonProperty>)properties.GetEnumerator();
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        public int IndexOf(JsonProperty item)
        {
            return properties.IndexOf(item);
        }
        public void Insert(int index, JsonProperty item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(maffyx.tirrdy(maflmp.lhgapx(68048), maflmq.lhgaqa(1815)));
            }
            properties.Insert(index, item);
        }
        public void RemoveAt(int index)
        {
            properties.RemoveAt(index);
        }
        public bool Remove(JsonProperty item)
        {
            return properties.Remove(item);
        }
        public bool Contains(JsonProperty item)
        {
            return properties.Contains(item);
        }
        public void CopyTo(JsonProperty[] array, int arrayIndex)
        {
            properties.CopyTo(array, arrayIndex);
        }
        JsonProperty FindProperty(string name)
        {
            int index = IndexOfProperty(name);
            if (index == -1)
            {
                return null;
            }
            return properties[index];
        }
        /// <summary>
        /// This is a linear scan from the front, so the first of several properties with the same
        /// name wins. Names are matched with string ==, which is ordinal and case-sensitive. Null
        /// entries, which can only arrive through the public Properties list, are skipped.
        /// </summary>
        int IndexOfProperty(string name)
        {
            for (int index = 0; index < properties.Count; index++)
            {
                JsonProperty property = properties[index];
                if (property != null && property.Name == name)
                {
                    return index;
                }
            }
            return -1;
        }
    }
    internal sealed class JsonParseException : System.Exception
    {
        /// <summary>
        /// Stays 0 when the message-only constructor is used.
        /// </summary>
        int position;
        public int Position
        {
            get
            {
                return position;
            }
        }
        public JsonParseException(string message) : base (message)
        {
        }
        public JsonParseException(string message, int position) : base (message)
        {
            this.position = position;
        }
        /// <summary>
        /// Combines Position and the base message through a format string on every read. An
        /// instance built without a position therefore reports 0.
        /// </summary>
        public override string Message
        {
            get
            {
                return string.Format(maffyx.tirrdy(maflmp.lhgapx(68037), maflmq.lhgaqa(1816)), Position, base.Message);
            }
        }
    }
}
#pragma warning restore 1591
