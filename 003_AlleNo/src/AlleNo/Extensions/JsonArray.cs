namespace AlleNo.Extensions
{
    /// <summary>
    /// Represents the <see cref="JsonProperty.Value"/> of a <see cref="JsonProperty"/> that is an array.
    /// </summary>
    internal sealed class JsonArray : JsonValue
    {
        /// <summary>
        /// The setter accepts any list, null included. After a null is assigned, Add throws
        /// NullReferenceException.
        /// </summary>
        private System.Collections.Generic.List<object> items;
        /// <summary>
        /// Gets or sets the items in this <see cref="JsonArray"/>.
        /// </summary>
        public System.Collections.Generic.List<object> Items
        {
            get { return items; }
            set { items = value; }
        }
        /// <summary>
        /// Gets a value that indicates whether the value is a <see cref="JsonArray"/>.
        /// </summary>
        public override bool IsArray
        {
            get
            {
                return qqytdz.bvtfwh(0) != 0;
            }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonArray"/> class.
        /// </summary>
        public JsonArray()
        {
            // The array starts with an empty list, so Add works straight after construction.
            Items = new System.Collections.Generic.List<object>();
        }
        /// <summary>
        /// Adds the specified object.
        /// </summary>
        public override void Add(object item)
        {
            Items.Add(item);
        }
        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current object.
        /// </summary>
        public override string ToString()
        {
            // A fresh writer is used on every call, so the output reflects this array's current
            // Indented flag.
            JsonWriter writer = new JsonWriter() { Indented = Indented };
            writer.WriteArray(this);
            return writer.ToString();
        }
    }
}
