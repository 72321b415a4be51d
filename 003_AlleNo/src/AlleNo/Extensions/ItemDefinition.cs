/*
 * Holds the description of one item. Its name, display name, category and file name are fixed at
 * construction, while its value, texts, format, tag, owner, enabled state, description and line
 * number can be changed later. It derives from pymqpo and does nothing beyond storing and
 * returning these values.
 */
namespace AlleNo.Extensions
{
    internal sealed class ItemDefinition : pymqpo
    {
        /// <summary>
        /// Readonly members are assigned straight to their fields and the others go through their
        /// setters. No argument is checked, so nulls are stored as given.
        /// </summary>
        internal ItemDefinition(string name, string displayName, string description, string category, string fileName, int lineNumber, object value, string format, string valueText, string defaultText, object valueSource, string tag, pymqlz owner, bool isEnabled)
        {
            this.name = name;
            this.displayName = displayName;
            this.description = description;
            this.category = category;
            this.fileName = fileName;
            this.LineNumber = lineNumber;
            this.Value = value;
            this.Format = format;
            this.ValueText = valueText;
            this.DefaultText = defaultText;
            this.Tag = tag;
            this.Owner = owner;
            this.IsEnabled = isEnabled;
        }

        /// <summary>
        /// Typed as object, so any value or a boxed value type can be stored, and readers must cast
        /// it back.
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

        internal string ValueText
        {
            get
            {
                return this.valueText;
            }
            set
            {
                this.valueText = value;
            }
        }

        internal string DefaultText
        {
            get
            {
                return this.defaultText;
            }
            set
            {
                this.defaultText = value;
            }
        }

        internal object ValueSource
        {
            set
            {
            }
        }

        internal string Name
        {
            get
            {
                return this.name;
            }
        }

        internal string DisplayName
        {
            get
            {
                return this.displayName;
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

        internal string Category
        {
            get
            {
                return this.category;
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

        internal string Tag
        {
            get
            {
                return this.tag;
            }
            set
            {
                this.tag = value;
            }
        }

        /// <summary>
        /// Settable, so an item can be handed to another pymqlz after construction.
        /// </summary>
        internal pymqlz Owner
        {
            get
            {
                return this.owner;
            }
            set
            {
                this.owner = value;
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
        /// FileName is fixed once constructed, while LineNumber stays settable alongside it.
        /// </summary>
        public string FileName
        {
            get
            {
                return this.fileName;
            }
        }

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

        private object value;

        private string valueText;

        private string defaultText;

        private readonly string name;

        private readonly string displayName;

        private string description;

        private readonly string category;

        private string format;

        private string tag;

        private pymqlz owner;

        private bool isEnabled;

        private readonly string fileName;

        private int lineNumber;
    }
}
