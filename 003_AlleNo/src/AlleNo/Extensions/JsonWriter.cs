/*
 * Builds JSON text by appending to one StringBuilder that ToString returns, so repeated writes on
 * the same writer add to the same output. WriteObject, WriteArray and WriteProperty are the entry
 * points. WriteObject and WriteDictionary emit each entry through WriteProperty, which hands the
 * value to dhfpfy. The indentLevel field is shared by all these methods: nested writers raise it
 * and lower it again, and WriteIndent turns it into leading spaces. NewLine, IndentSize and
 * Indented only affect layout, not content.
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// Formats a JSON value as a string.
    /// </summary>
    internal sealed partial class JsonWriter
    {
        /// <summary>
        /// Current nesting depth. WriteIndent multiplies it by IndentSize, so depth 2 with size 4
        /// gives 8 spaces.
        /// </summary>
        private int indentLevel;
        private System.Text.StringBuilder builder;
        private string newLine;
        private bool indented;
        private int indentSize;
        public string NewLine
        {
            get { return newLine; }
            set { newLine = value; }
        }
        public bool Indented
        {
            get { return indented; }
            set { indented = value; }
        }
        public int IndentSize
        {
            get { return indentSize; }
            set { indentSize = value; }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonWriter"/> class.
        /// </summary>
        public JsonWriter()
        {
            builder = new System.Text.StringBuilder();
            // The default line break follows the running platform, so indented output can differ
            // between systems unless NewLine is set.
            NewLine = System.Environment.NewLine;
            IndentSize = qqytdz.bvtfwh(7);
        }
        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current object.
        /// </summary>
        public override string ToString()
        {
            return builder.ToString();
        }
        /// <summary>
        /// Writes the properties of the specified object.
        /// </summary>
        public void WriteObject(qqynuj obj)
        {
            // An object with no properties is written as the literal null, not as an empty pair of
            // braces.
            if (obj.rfrjkb.Count == 0)
            {
                builder.Append("null");
            }
            else
            {
                builder.Append('{');
                for (int i = qqytdz.bvtfwh(1); i < obj.rfrjkb.Count; i++)
                {
                    // The separator goes before every entry except index 0, so no trailing comma
                    // is produced.
                    if (i != 0)
                    {
                        builder.Append(',');
                    }
                    if (Indented == true)
                    {
                        // The depth is raised only while this property is written and lowered
                        // again afterwards. Properties sit one level deeper than the closing
                        // brace, which is indented at the outer level.
                        indentLevel += 1;
                        WriteNewLine();
                        WriteIndent();
                    }
                    JsonProperty value = obj.rfrjkb[i];
                    WriteProperty(value);
                    if (Indented == true)
                    {
                        indentLevel -= 1;
                    }
                }
                if (Indented == true)
                {
                    WriteNewLine();
                    WriteIndent();
                }
                builder.Append('}');
            }
        }
        public void WriteArray(JsonArray array)
        {
            dhfpga(array.Items);
        }
        public void WriteProperty(JsonProperty property)
        {
            WriteProperty(property.Name, property.Value);
        }
        public void WriteProperty(string name, object value)
        {
            // The name must be non-null. It is written through dhfpgb, then a separator character,
            // then a space only when indented, then the value through dhfpfy.
            if (name == null)
            {
                throw new System.ArgumentNullException("name");
            }
            dhfpgb(name);
            builder.Append((char)qqytdz.bvtfwh(11));
            if (Indented == true)
            {
                builder.Append(' ');
            }
            dhfpfy(value);
        }
        private void WriteDictionary(System.Collections.IDictionary dictionary)
        {
            // An empty dictionary is written as null, matching WriteObject.
            if (dictionary.Count == 0)
            {
                builder.Append("null");
            }
            else
            {
                builder.Append('{');
                int count = 0;
                indentLevel += 1;
                foreach (System.Collections.DictionaryEntry entry in dictionary)
                {
                    // Entries with keys that are not strings are skipped. If no key is a string,
                    // the result is an empty brace pair, with a line break and indent between the
                    // braces when indented.
                    if (entry.Key is string == false)
                    {
                        continue;
                    }
                    // Commas depend on how many entries were actually written, not on position in
                    // the enumeration. For keys 1, "a", "b", the output is "a", then a comma, then
                    // "b", with no leading comma.
                    if (count != 0)
                    {
                        builder.Append(',');
                    }
                    count++;
                    if (Indented == true)
                    {
                        WriteNewLine();
                        WriteIndent();
                    }
                    WriteProperty((string)entry.Key, entry.Value);
                }
                indentLevel -= 1;
                if (Indented == true)
                {
                    WriteNewLine();
                    WriteIndent();
                }
                builder.Append('}');
            }
        }
        /// <summary>
        /// Quote, backslash and the five named control characters get their two-character escapes.
        /// One further character, picked out in the default branch, is written with a preceding
        /// backslash.
        /// </summary>
        private void WriteEscaped(string text)
        {
            for (int i = qqytdz.bvtfwh(1); i < text.Length; i++)
            {
                char c = text[i];
                switch (c)
                {
                    case '"':
                    builder.Append("\\\"");
                    {
                        break;
                    }
                    case '\\':
                    builder.Append("\\\\");
                    {
                        break;
                    }
                    case '\b':
                    builder.Append("\\b");
                    {
                        break;
                    }
                    case '\f':
                    builder.Append("\\f");
                    {
                        break;
                    }
                    case '\n':
                    builder.Append("\\n");
                    {
                        break;
                    }
                    case '\r':
                    builder.Append("\\r");
                    {
                        break;
                    }
                    case '\t':
                    builder.Append("\\t");
                    {
                        break;
                    }
                    default:
                    {
                        if (c == qqytdz.bvtfwh(41))
                        {
                            builder.Append('\\');
                            builder.Append(c);
                        }
                        else if (c < ' ')
                        {
                            builder.Append("\\u");
                            builder.Append(((int)c).ToString("X4", System.Globalization.CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            builder.Append(c);
                        }
                        break;
                    }
                }
            }
        }
        private void WriteNewLineAndIndent()
        {
            WriteNewLine();
            WriteIndent();
        }
        private void WriteIndent()
        {
            builder.Append(new string(' ', indentLevel * IndentSize));
        }
        private void WriteNewLine()
        {
            builder.Append(NewLine);
        }
        /// <summary>
        /// The value is converted to UTC and written to whole seconds with a Z suffix, so
        /// fractional seconds are dropped. The colons are escaped so they stay literal under any
        /// culture.
        /// </summary>
        public static string FormatDateTime(System.DateTime value)
        {
            return value.ToUniversalTime().ToString("yyyy-MM-ddTHH\\:mm\\:ssZ", System.Globalization.CultureInfo.InvariantCulture);
        }
        internal static string FormatTimeSpan(System.TimeSpan value)
        {
            // TimeSpan's default format is used, so one day and two hours gives 1.02:00:00.
            return value.ToString();
        }
    }
}
