namespace AlleNo.Extensions
{
    /// <summary>
    /// Represents a named JSON value.
    /// </summary>
    internal sealed class JsonProperty : JsonValue
    {
        /// <summary>
        /// The constructors reject a null name, but the Name setter does not. A null name makes
        /// WriteProperty, and so ToString, throw ArgumentNullException.
        /// </summary>
        private string name;
        private object value;
        /// <summary>
        /// Gets or sets the name of the <see cref="JsonProperty"/>.
        /// </summary>
        /// <value>
        /// The <see cref="System.String"/> that contains the name of the <see cref="JsonProperty"/>.
        /// </value>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Gets or sets the specified value.
        /// </summary>
        public object Value
        {
            get { return value; }
            set { this.value = value; }
        }
        /// <summary>
        /// Gets a value that indicates whether the value is a <see cref="JsonProperty"/>.
        /// </summary>
        public override bool IsProperty
        {
            get
            {
                return qqytdz.bvtfwh(0) != 0;
            }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonProperty"/> class.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">
        /// name is a <see langword="null"/>.
        /// </exception>
        public JsonProperty(string name)
        {
            if (name == null)
            {
                throw new System.ArgumentNullException("name");
            }
            Name = name;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonProperty"/> class.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">
        /// name is a <see langword="null"/>.
        /// </exception>
        public JsonProperty(string name, object value) : this(name)
        {
            Value = value;
        }
        /// <summary>
        /// Adds the specified object to the value if it is a <see cref="JsonArray"/>; otherwise replaces the value.
        /// </summary>
        public override void Add(object item)
        {
            // The item is appended only when Value is currently a JsonArray. Any other value, null
            // included, is replaced, so two calls on a non-array property keep only the second
            // item.
            if (Value is JsonArray == false)
            {
                Value = item;
            }
            else
            {
                ((JsonArray)Value).Add(item);
            }
        }
        /// <summary>
        /// Creates a <see cref="System.String"/> that represents the current <see cref="JsonProperty"/>.
        /// </summary>
        public override string ToString()
        {
            // A fresh writer means the output follows this property's Indented flag and the
            // writer's default line break and indent size.
            JsonWriter writer = new JsonWriter() { Indented = Indented };
            writer.WriteProperty(this);
            return writer.ToString();
        }
    }
}
