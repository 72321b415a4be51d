/*
 * Abstract base for JSON values. Parse rejects null, then hands the string to a new JsonParser and
 * returns whatever value it builds. The kind flags all default to false so that subclasses can
 * override the one that applies.
 */
using System;

namespace IronXL.Extensions
{
    internal abstract class JsonValue
    {
        private bool isReadOnly;

        /// <summary>
        /// A new parser is created per call, so no parser state is carried between Parse calls.
        /// </summary>
        public static JsonValue Parse(string json)
        {
            if (json == null)
            {
                throw new ArgumentNullException("input");
            }
            JsonParser parser = new JsonParser();
            return parser.Parse(json);
        }

        public abstract void Add(object value);

        public virtual bool IsArray
        {
            get
            {
                return false;
            }
        }

        public virtual bool IsObject
        {
            get
            {
                return false;
            }
        }

        public virtual bool IsPrimitive
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// A plain stored flag that starts false; nothing shown here reads it.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return this.isReadOnly;
            }
            set
            {
                this.isReadOnly = value;
            }
        }

        protected JsonValue()
        {
        }
    }
}
