/*
 * Serializes a small JSON node tree to text and checks hardware identifiers. JsonNode is the base
 * of JsonProperty and JsonArray. Their ToString creates a fresh JsonWriter, copies the node's
 * Indented flag onto it and has it write the node. JsonWriter appends all output to one
 * StringBuilder and tracks nesting in indentLevel, so that when Indented is set each element
 * starts on a new line indented by indentLevel times IndentSize spaces. HardwareIdChecker passes
 * ids to the Babel licensing validity test and turns any exception into false.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed class HardwareIdChecker
    {
        private Babel.Licensing.ISystemInformation systemInformation;

        public HardwareIdChecker(Babel.Licensing.ISystemInformation information)
        {
            if (information == null)
            {
                throw new ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("", 58651), gfviii.cnjjhw(1085)));
            }
            systemInformation = information;
        }

        public bool IsValidHardwareId(string hardwareId)
        {
            // Any exception raised by the validity test is swallowed here, so the caller gets
            // false instead of an error.
            try
            {
                return Babel.Licensing.HardwareId.IsValid(hardwareId);
            }
            catch (Exception)
            {
            }
            return false;
        }
    }

    internal sealed partial class JsonWriter
    {
        /// <summary>
        /// Current nesting depth. It rises on entering an object, dictionary or array and falls
        /// before the closing bracket, so it is back to its starting value after a complete value.
        /// </summary>
        private int indentLevel;

        private System.Text.StringBuilder builder;

        public string NewLine { get; set; }

        public bool Indented { get; set; }

        public int IndentSize { get; set; }

        public JsonWriter()
        {
            builder = new System.Text.StringBuilder();
            // Line breaks default to the platform's newline sequence but can be replaced through
            // NewLine.
            NewLine = Environment.NewLine;
            IndentSize = gfviii.cnjjhw(6);
        }

        public override string ToString()
        {
            return builder.ToString();
        }

        public void WriteObject(gfvfxy obj)
        {
            // An object with no properties is written as a single literal token and returns early,
            // so no braces, newline or depth change are produced.
            if (obj.atntpt.Count == 0)
            {
                builder.Append(gfvgif.fmuscf(gfviil.cnjjig("", 60240), gfviii.cnjjhw(1086)));
                return;
            }

            builder.Append('{');
            indentLevel++;

            for (int i = 0; i < obj.atntpt.Count; i++)
            {
                // A comma goes before every property except the first, so none trails. With
                // Indented, each property then starts on its own line at the deeper indent.
                if (i > 0)
                    builder.Append(',');

                var value = obj.atntpt[i];
                if (Indented)
                    WriteNewLineAndIndent();

                WriteProperty(value);
            }

            // Depth is lowered before the final newline so the closing brace sits at the parent's
            // indent. For example, with IndentSize 2 starting at depth 0, properties get 2 spaces
            // and the brace gets none.
            indentLevel--;
            if (Indented)
                WriteNewLineAndIndent();

            builder.Append(gfvgif.fmuscf(gfviil.cnjjig("", 62618), gfviii.cnjjhw(1087)));
        }

        public void WriteArray(JsonArray array)
        {
            WriteEnumerable(array.Items);
        }

        public void WriteProperty(JsonProperty property)
        {
            WritePair(property.Name, property.Value);
        }

        /// <summary>
        /// Writes the name as a quoted string, then a colon, then a space only when Indented, then
        /// passes the value to itlxtp. A null name throws, while a null value is passed on
        /// unchanged.
        /// </summary>
        public void WritePair(string name, object value)
        {
            if (name == null)
            {
                throw new ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("", 57973), gfviii.cnjjhw(1088)));
            }

            this.WriteString(name);

            builder.Append(':');

            if (Indented)
                builder.Append(' ');

            this.itlxtp(value);
        }

        private void WriteDictionary(System.Collections.IDictionary dictionary)
        {
            if (dictionary.Count == 0)
            {
                builder.Append(gfvgif.fmuscf(gfviil.cnjjig("", 59223), gfviii.cnjjhw(1093)));
                return;
            }

            builder.Append('{');
            indentLevel++;

            int i = 0;
            foreach (System.Collections.DictionaryEntry entry in dictionary)
            {
                // Only string keys are written and other entries are skipped. The counter i is
                // incremented only for written entries, so comma placement stays right even when
                // skipped keys come first.
                if (entry.Key is string)
                {
                    if (i++ > 0)
                        builder.Append(',');

                    if (Indented)
                        this.WriteNewLineAndIndent();

                    WritePair((string)entry.Key, entry.Value);
                }
            }
            // A non-empty dictionary with no string keys still produces braces, and when Indented
            // a newline between them.
            indentLevel--;

            if (Indented)
                WriteNewLineAndIndent();

            builder.Append('}');
        }

        private void WriteEnumerable(System.Collections.IEnumerable values)
        {
            // Unlike objects, an empty sequence has no shortcut and writes its brackets directly.
            builder.Append('[');
            indentLevel++;

            int i = 0;
            foreach (object value in values)
            {
                if (i++ > 0)
                    builder.Append(',');

                if (Indented)
                    this.WriteNewLineAndIndent();

                itlxtp(value);
            }
            indentLevel--;

            // The closing newline is skipped when no item was written, so an empty array stays as
            // two adjacent brackets even when Indented.
            if (Indented && i > 0)
                WriteNewLineAndIndent();

            builder.Append(']');
        }

        private void WriteUnescapedString(string text)
        {
            // The text is appended between quotes exactly as given. WriteString instead routes it
            // through itlxtu.
            builder.Append('"');
            builder.Append(text);
            builder.Append('"');
        }

        private void WriteString(string text)
        {
            builder.Append('"');
            this.itlxtu(text);
            builder.Append('"');
        }

        private void WriteNewLineAndIndent()
        {
            WriteNewLine();
            WriteIndent();
        }

        private void WriteIndent()
        {
            // The indent is indentLevel times IndentSize spaces; depth 3 with size 2 gives 6
            // spaces.
            builder.Append(new string(' ', indentLevel * IndentSize));
        }

        private void WriteNewLine()
        {
            builder.Append(NewLine);
        }

        public static string FormatDateTime(DateTime value)
        {
            // Converts to UTC before formatting, so a local time and a UTC time for the same
            // instant give the same text.
            return value.ToUniversalTime().ToString(gfvgif.fmuscf(gfviil.cnjjig("", 58869), gfviii.cnjjhw(1101)));
        }

        internal static string FormatTimeSpan(TimeSpan value)
        {
            // Uses the default TimeSpan format, for example one day and two hours becomes
            // 1.02:00:00.
            return value.ToString();
        }
    }

    /// <summary>
    /// Base node type. Subclasses override the Is flags to report their kind and Add to define how
    /// a child value is attached.
    /// </summary>
    internal abstract class JsonNode
    {

        private bool indented;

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

        public abstract void Add(object value);

        public static JsonNode Parse(string text)
        {
            if (text == null)
            {
                throw new ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("", 58708), gfviii.cnjjhw(1102)));
            }
            // Each call creates a new gfvfya and returns its result, so no parser state carries
            // over between calls.
            gfvfya d = new gfvfya();
            return d.wdgqyo(text);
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

        protected JsonNode() { }
    }

    internal sealed class JsonProperty : JsonNode
    {

        private string name;

        private object value;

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

        public JsonProperty(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("", 59064), gfviii.cnjjhw(1103)));
            }
            Name = name;
        }

        public JsonProperty(string name, object value)
          : this(name)
        {
            Value = value;
        }

        /// <summary>
        /// When the current value is a JsonArray, the new value is appended to it. Otherwise it
        /// replaces the value, so adding twice to a non-array property keeps only the last value.
        /// </summary>
        public override void Add(object value)
        {
            if (Value is JsonArray)
                ((JsonArray)Value).Add(value);
            else
                Value = value;
        }

        public override string ToString()
        {
            // Writes the property as a bare name and value pair without surrounding braces, using
            // this node's Indented setting.
            JsonWriter a = new JsonWriter();
            a.Indented = Indented;
            a.WriteProperty(this);
            return a.ToString();
        }
    }

    internal sealed class JsonArray : JsonNode
    {

        private System.Collections.Generic.List<object> items;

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
            // Items starts as an empty list so Add works at once. The public setter can swap in
            // another list.
            Items = new System.Collections.Generic.List<object>();
        }

        public override void Add(object value)
        {
            Items.Add(value);
        }

        public override string ToString()
        {
            JsonWriter a = new JsonWriter();
            a.Indented = Indented;
            a.WriteArray(this);
            return a.ToString();
        }
    }
}
