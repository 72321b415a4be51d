/*
 * Builds JSON text by appending to one shared StringBuilder, and ToString returns everything
 * written so far. The public Write overloads for objects, arrays and properties route down to
 * Write(name, value) and Write(object), which recurse into nested values. indentLevel is the
 * shared state that makes nesting work: each container raises it before writing its children and
 * lowers it before its closing bracket. Newlines and indentation are emitted only when Indented is
 * true, so the default output is compact.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text;

namespace IronXL.Extensions
{
    internal sealed partial class JsonWriter
    {
        /// <summary>
        /// Current nesting depth. WriteIndent multiplies it by IndentSize, so depth 2 with size 2
        /// gives four spaces.
        /// </summary>
        private int indentLevel;

        private StringBuilder builder;

        private string newLine;

        private bool indented;

        private int indentSize;

        public string NewLine
        {
            get
            {
                return this.newLine;
            }
            set
            {
                this.newLine = value;
            }
        }

        public bool Indented
        {
            get
            {
                return this.indented;
            }
            set
            {
                this.indented = value;
            }
        }

        public int IndentSize
        {
            get
            {
                return this.indentSize;
            }
            set
            {
                this.indentSize = value;
            }
        }

        /// <summary>
        /// Indented is left false, so output stays on one line until the caller turns it on.
        /// </summary>
        public JsonWriter()
        {
            this.builder = new StringBuilder();
            this.NewLine = Environment.NewLine;
            this.IndentSize = 2;
        }

        public override string ToString()
        {
            return this.builder.ToString();
        }

        public void Write(JsonObject obj)
        {
            int count = obj.Properties.Count;
            // An empty object short-circuits to "{}" with no newline, even when indented.
            if (count <= 0)
            {
                this.builder.Append("{}");
            }
            else
            {
                this.builder.Append("{");
                // Raised before the properties so each one indents one step deeper, and lowered
                // again before the closing brace so it lines up with the opening line.
                this.indentLevel++;
                for (int index = 0; index < obj.Properties.Count; index++)
                {
                    // A comma goes before every property except the first, so no trailing comma is
                    // produced.
                    if (index > 0)
                    {
                        this.builder.Append(",");
                    }
                    JsonProperty property = obj.Properties[index];
                    if (this.Indented)
                    {
                        this.WriteNewLineAndIndent();
                    }
                    this.Write(property);
                }
                this.indentLevel--;
                if (this.Indented)
                {
                    this.WriteNewLineAndIndent();
                }
                this.builder.Append("}");
            }
        }

        public void Write(JsonArray array)
        {
            // The cast forces the IEnumerable overload, so an array's Items are written as a
            // bracketed list.
            this.Write((IEnumerable)array.Items);
        }

        public void Write(JsonProperty property)
        {
            this.Write(property.Name, property.Value);
        }

        /// <summary>
        /// Throws ArgumentNullException for a null name; the name is written between quotes with
        /// escaping, so any quote or backslash in it still yields valid JSON.
        /// </summary>
        public void Write(string name, object value)
        {
            string text = name;
            if (text == null)
            {
                throw new ArgumentNullException("name");
            }
            this.WriteString(text);
            this.builder.Append(":");
            if (this.Indented)
            {
                this.builder.Append(" ");
            }
            this.Write(value);
        }

        /// <summary>
        /// Writes a dictionary as a JSON object, dropping any entry whose key is not a string.
        /// </summary>
        private void Write(IDictionary dictionary)
        {
            if (dictionary.Count == 0)
            {
                this.builder.Append("{}");
                return;
            }
            this.builder.Append("{");
            this.indentLevel++;
            int index = 0;
            IDictionaryEnumerator enumerator = dictionary.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    DictionaryEntry dictionaryEntry = (DictionaryEntry)enumerator.Current;
                    // index counts only the entries actually written, so commas stay correct. For
                    // keys "a", 5, "b", two entries are written with one comma between them.
                    if (!(dictionaryEntry.Key is string))
                    {
                        continue;
                    }
                    int current = index;
                    index++;
                    if (current > 0)
                    {
                        this.builder.Append(",");
                    }
                    if (this.Indented)
                    {
                        this.WriteNewLineAndIndent();
                    }
                    this.Write((string)dictionaryEntry.Key, dictionaryEntry.Value);
                }
            }
            finally
            {
                // Disposes the enumerator if it supports IDisposable, the same cleanup a foreach
                // loop would perform.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            this.indentLevel--;
            if (this.Indented)
            {
                this.WriteNewLineAndIndent();
            }
            this.builder.Append("}");
        }

        /// <summary>
        /// Unlike the object writers there is no early return for an empty sequence; the index
        /// check before the closing bracket keeps an empty list as "[]" even when indented.
        /// </summary>
        private void Write(IEnumerable items)
        {
            this.builder.Append("[");
            this.indentLevel++;
            int index = 0;
            IEnumerator enumerator = items.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    object current = enumerator.Current;
                    int position = index;
                    index++;
                    if (position > 0)
                    {
                        this.builder.Append(",");
                    }
                    if (this.Indented)
                    {
                        this.WriteNewLineAndIndent();
                    }
                    this.Write(current);
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            this.indentLevel--;
            if (this.Indented && index != 0)
            {
                this.WriteNewLineAndIndent();
            }
            this.builder.Append("]");
        }

        /// <summary>
        /// Wraps the text in quotes exactly as given, with no escaping; WriteString is the escaping
        /// form.
        /// </summary>
        private void Write(string text)
        {
            this.builder.Append("\"");
            this.builder.Append(text);
            this.builder.Append("\"");
        }

        private void WriteString(string text)
        {
            this.builder.Append("\"");
            this.WriteEscaped(text);
            this.builder.Append("\"");
        }

        private void WriteEscaped(string text)
        {
            string value = text;
            for (int index = 0; index < value.Length; index++)
            {
                char c = value[index];
                switch (c)
                {
                    case '"':
                    case '/':
                    case '\\':
                        this.builder.Append("\\");
                        this.builder.Append(c);
                        break;
                    case '\b':
                        this.builder.Append("\\b");
                        break;
                    case '\t':
                        this.builder.Append("\\t");
                        break;
                    case '\n':
                        this.builder.Append("\\n");
                        break;
                    case '\f':
                        this.builder.Append("\\f");
                        break;
                    case '\r':
                        this.builder.Append("\\r");
                        break;
                    default:
                        if (c < ' ')
                        {
                            this.builder.Append("\\u");
                            this.builder.Append(((int)c).ToString("x4", CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            this.builder.Append(c);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Moves to a new line and indents it to the current depth; callers adjust indentLevel
        /// first so closing brackets line up with their opening line.
        /// </summary>
        private void WriteNewLineAndIndent()
        {
            this.WriteNewLine();
            this.WriteIndent();
        }

        private void WriteIndent()
        {
            this.builder.Append(new string(' ', this.indentLevel * this.IndentSize));
        }

        private void WriteNewLine()
        {
            this.builder.Append(this.NewLine);
        }

        /// <summary>
        /// Converts to UTC before formatting, so a DateTime whose Kind is Unspecified is treated as
        /// local time. The output always carries seven fractional-second digits and a trailing Z.
        /// </summary>
        public static string FormatDateTime(DateTime time)
        {
            return time.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fffffffZ", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Uses TimeSpan's default constant format, so one day and two hours becomes "1.02:00:00".
        /// </summary>
        internal static string FormatTimeSpan(TimeSpan time)
        {
            return time.ToString();
        }
    }
}
