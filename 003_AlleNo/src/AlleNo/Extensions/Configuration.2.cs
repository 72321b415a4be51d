/*
 * Turns JSON objects read from a JsonReader into settings values: a pair of strings from a small
 * object, a ConfigurationSection built from twelve optional fields, and private Item records. Each
 * reader method opens an object with JsonReaderHelper, loops over its property names to pick up
 * recognised values, and then closes the object. Category strings from items go through a
 * dictionary cache, so equal categories share one string instance, and Dispose empties that cache.
 * Small predicates test whether a specifier contains a double quote.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal sealed class Configuration : SettingsReaderBase, IDisposable
    {
        /// <summary>
        /// Maps each category string to the first instance seen with that value, which is what
        /// Intern returns.
        /// </summary>
        private readonly IDictionary<string, string> _cache;

        /// <summary>
        /// Performs the <see cref="Dispose(bool)"/> logic.
        /// </summary>
        /// <param name="disposing">The value indicating whether if it is currently trying to dispose.</param>
        protected void Dispose(bool disposing)
        {
            // Only the managed call path clears the cache; after clearing, Intern starts
            // collecting instances again from empty.
            if (disposing) _cache.Clear();
        }

        /// <summary>
        /// Clears the cached values.
        /// </summary>
        public void Dispose() => Dispose(true);

        /// <summary>
        /// True when the text holds a double-quote character, e.g. "a\"b" gives true and "ab" gives
        /// false; a null specifier throws because Contains is called on it.
        /// </summary>
        private bool IsAssociable(string specifier) => specifier.Contains('"');

        /// <summary>
        /// Both outputs start as null, so a property missing from the object leaves its output
        /// null; unrecognised names are read and ignored.
        /// </summary>
        private void ValidateAndReset(JsonReader reader, out string field, out string key)
        {
            field = null;
            key = null;
            JsonReaderHelper.ReadStartObject(reader);

            // If a name appears twice, the later value overwrites the earlier one.
            while (JsonReaderHelper.TryReadProperty(reader, out string name, out string value))
            {
                if (name == "Encoding")
                    field = value;
                else if (name == "Separator")
                    key = value;
            }

            JsonReaderHelper.ReadEndObject(reader);
        }

        /// <summary>
        /// Each optional field stays null unless its property is present, so the section can tell
        /// an absent flag from an explicit false.
        /// </summary>
        private ConfigurationSection ReadSection(JsonReader reader)
        {
            IEnumerable<string> items = null;
            string name = null;
            string label = null;
            bool? first = null;
            bool? second = null;
            bool? third = null;
            string format = null;
            bool? fourth = null;
            bool? fifth = null;
            string style = null;
            bool? sixth = null;
            bool? seventh = null;

            JsonReaderHelper.ReadStartObject(reader);

            // The loop runs only while the next token is a property name, so any other token ends
            // the scan of this object.
            while (reader.Read() && reader.TokenType == JsonToken.PropertyName)
            {
                switch ((string)reader.Value)
                {
                    case "property01":
                        items = JsonReaderHelper.ReadStringArray(reader);
                        break;
                    case "property02":
                        name = reader.ReadAsString();
                        break;
                    case "property03":
                        label = reader.ReadAsString();
                        break;
                    case "property04":
                        first = reader.ReadAsBoolean();
                        break;
                    case "property05":
                        second = reader.ReadAsBoolean();
                        break;
                    case "property06":
                        third = reader.ReadAsBoolean();
                        break;
                    case "property07":
                        format = reader.ReadAsString();
                        break;
                    case "property08":
                        fourth = reader.ReadAsBoolean();
                        break;
                    case "property09":
                        fifth = reader.ReadAsBoolean();
                        break;
                    case "property10":
                        style = reader.ReadAsString();
                        break;
                    case "property11":
                        sixth = reader.ReadAsBoolean();
                        break;
                    case "property12":
                        seventh = reader.ReadAsBoolean();
                        break;
                    default:
                        // Skip consumes the whole value of an unknown property, including nested
                        // objects or arrays, so the next Read lands on the following property
                        // name.
                        reader.Skip();
                        break;
                }
            }

            JsonReaderHelper.ReadEndObject(reader);

            // A missing array becomes an empty sequence, so the section never receives null items.
            return new ConfigurationSection(items ?? Enumerable.Empty<string>(), name, label, first, second, third, format, fourth, fifth, style, sixth, seventh);
        }

        /// <summary>
        /// Reads the same way as ReadSection, but the flag is a plain bool and the category is
        /// interned.
        /// </summary>
        private Item ReadItem(JsonReader reader)
        {
            string name = null;
            string category = null;
            bool enabled = false;
            string value = null;
            string description = null;
            string format = null;

            JsonReaderHelper.ReadStartObject(reader);

            while (reader.Read() && reader.TokenType == JsonToken.PropertyName)
            {
                switch ((string)reader.Value)
                {
                    case "property13":
                        name = reader.ReadAsString();
                        break;
                    case "property14":
                        category = reader.ReadAsString();
                        break;
                    case "property15":
                        // A missing property or a JSON null both leave Enabled false.
                        enabled = reader.ReadAsBoolean().GetValueOrDefault(false);
                        break;
                    case "property16":
                        value = reader.ReadAsString();
                        break;
                    case "property17":
                        description = reader.ReadAsString();
                        break;
                    case "property18":
                        format = reader.ReadAsString();
                        break;
                    default:
                        reader.Skip();
                        break;
                }
            }

            JsonReaderHelper.ReadEndObject(reader);

            var item = default(Item);
            item.Name = name;
            // Interning makes items with equal category text share one string from the cache.
            item.Category = Intern(category);
            item.Enabled = enabled;
            item.Value = value;
            item.Description = description;
            item.Format = format;
            return item;
        }

        /// <summary>
        /// Returns null for null input; otherwise the first stored instance equal to the value,
        /// adding the value when it is new. For example, reading "A" twice returns the first "A"
        /// object both times.
        /// </summary>
        private string Intern(string value)
        {
            if (value == null) return null;

            if (!_cache.TryGetValue(value, out string cached))
            {
                _cache[value] = value;
                cached = value;
            }

            return cached;
        }

        /// <summary>
        /// Negation of IsAssociable on the entry's Value, for use as a filter.
        /// </summary>
        private bool IsNotAssociable(SpecifierEntry entry) => !IsAssociable(entry.Value);

        private bool IsAssociableEntry(SpecifierEntry entry) => IsAssociable(entry.Value);

        private class SpecifierEntry
        {
            public string Value;
        }

        private struct AttributeEntry
        {
            public string Kind;
            public string Value;
            public string Key;
        }

        /// <summary>
        /// Built from default(Item) in ReadItem, so every field starts null or false before
        /// assignment.
        /// </summary>
        private struct Item
        {
            public string Name;
            public string Category;
            public bool Enabled;
            public string Value;
            public string Description;
            public string Format;
        }
    }
}
