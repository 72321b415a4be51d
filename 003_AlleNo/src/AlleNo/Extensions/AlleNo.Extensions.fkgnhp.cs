/*
 * Holds the data for one extension entry and implements fkgnkc. Name, namespace, path and source
 * are readonly and can only be set by the constructor. Value, text, format, prefix, display name,
 * description, kind, enabled flag and line number stay mutable. Every property simply reads or
 * stores its backing field, with no validation, conversion or change notification, so callers see
 * exactly what was last assigned.
 */
namespace AlleNo.Extensions
{
    internal sealed class ExtensionEntry : fkgnkc
    {
        private object value;

        private string text;

        private string format;

        /// <summary>
        /// The readonly identity fields (name, entryNamespace, path, source) cannot change after
        /// construction, so changing an entry's identity means building a new instance.
        /// </summary>
        private readonly string name;

        private readonly string entryNamespace;

        private string prefix;

        private readonly string path;

        private string displayName;

        private string description;

        private fkgngn kind;

        private bool isEnabled;

        private readonly string source;

        private int lineNumber;

        /// <summary>
        /// Readonly fields are assigned directly, and the mutable ones go through their setters.
        /// Each setter only stores its value, so the assignment order has no effect. Null strings
        /// and a null value are stored as given.
        /// </summary>
        internal ExtensionEntry(string name, string entryNamespace, string prefix, string path, string source, int lineNumber, object value, string displayName, string text, string format, object tag, string description, fkgngn kind,
        bool isEnabled)
        {
            this.name = name;
            this.entryNamespace = entryNamespace;
            this.Prefix = prefix;
            this.path = path;
            this.source = source;
            this.LineNumber = lineNumber;
            this.Value = value;
            this.DisplayName = displayName;
            this.Text = text;
            this.Format = format;
            this.Description = description;
            this.Kind = kind;
            this.IsEnabled = isEnabled;
        }

        /// <summary>
        /// Typed as object with no type check, so a reader must cast and handle null itself.
        /// </summary>
        internal object Value
        {
            get
            {
                return this.value;
            }

            set
            {
                this.value = value;
            }
        }

        internal string Text
        {
            get
            {
                return this.text;
            }

            set
            {
                this.text = value;
            }
        }

        internal string Format
        {
            get
            {
                return this.format;
            }

            set
            {
                this.format = value;
            }
        }

        internal string Name
        {
            get
            {
                return this.name;
            }
        }

        internal string Namespace
        {
            get
            {
                return this.entryNamespace;
            }
        }

        internal string Prefix
        {
            get
            {
                return this.prefix;
            }

            set
            {
                this.prefix = value;
            }
        }

        internal string Path
        {
            get
            {
                return this.path;
            }
        }

        internal string DisplayName
        {
            get
            {
                return this.displayName;
            }

            set
            {
                this.displayName = value;
            }
        }

        internal string Description
        {
            get
            {
                return this.description;
            }

            set
            {
                this.description = value;
            }
        }

        /// <summary>
        /// Kind is stored as whatever fkgngn value is assigned, with no range check.
        /// </summary>
        internal fkgngn Kind
        {
            get
            {
                return this.kind;
            }

            set
            {
                this.kind = value;
            }
        }

        internal bool IsEnabled
        {
            get
            {
                return this.isEnabled;
            }

            set
            {
                this.isEnabled = value;
            }
        }

        /// <summary>
        /// Source and LineNumber are public, unlike the other members. The type itself is internal,
        /// so they are still only reachable where the class is visible.
        /// </summary>
        public string Source
        {
            get
            {
                return this.source;
            }
        }

        /// <summary>
        /// Unlike Source, the line number can be reassigned later. No range check is made, so zero
        /// or negative numbers are kept unchanged.
        /// </summary>
        public int LineNumber
        {
            get
            {
                return this.lineNumber;
            }

            set
            {
                this.lineNumber = value;
            }
        }
    }
}
