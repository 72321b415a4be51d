namespace AlleNo.Extensions
{
    /// <summary>
    /// Defines the base class for JSON values.
    /// </summary>
    internal abstract class JsonValue
    {
        /// <summary>
        /// Gets a value that indicates whether the value is an object.
        /// </summary>
        public virtual bool IsObject
        {
            // JsonProperty overrides only IsProperty and JsonArray overrides only IsArray. Each
            // inherits the other flags from here.
            get
            {
                return qqytdz.bvtfwh(1) != 0;
            }
        }
        /// <summary>
        /// Gets a value that indicates whether the value is a <see cref="JsonArray"/>.
        /// </summary>
        public virtual bool IsArray
        {
            get
            {
                return qqytdz.bvtfwh(1) != 0;
            }
        }
        /// <summary>
        /// Gets a value that indicates whether the value is a <see cref="JsonProperty"/>.
        /// </summary>
        public virtual bool IsProperty
        {
            get
            {
                return qqytdz.bvtfwh(1) != 0;
            }
        }
        /// <summary>
        /// The subclasses use this only to configure the writer in their ToString.
        /// </summary>
        private bool indented;

        /// <summary>
        /// Gets or sets a value that indicates whether the value is written indented.
        /// </summary>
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
        /// <summary>
        /// Parses the string.
        /// </summary>
        /// <returns>
        /// A <see cref="JsonValue"/> instance.
        /// </returns>
        public static JsonValue Parse(string json)
        {
            // Null input throws before a parser is created. The parsing itself is done by qqynul.
            if (json == null)
            {
                throw new System.ArgumentNullException("json");
            }
            qqynul parser = new qqynul();
            return parser.stwhgp(json);
        }
        /// <summary>
        /// Adds the specified object.
        /// </summary>
        public abstract void Add(object item);

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonValue"/> class.
        /// </summary>
        protected JsonValue()
        {
        }
    }
}
