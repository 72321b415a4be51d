/*
 * Holds one string key and one string value as a configuration element. The public constructor
 * only stores the pair, and Init writes it into the element's properties. The parameterless
 * constructor leaves nothing to write.
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// Represents a key/value settings element whose key and value are applied on initialisation.
    /// </summary>
    internal sealed class KeyValueConfigurationElement : ConfigurationElement {
        private static readonly ConfigurationProperty propKey;
        private static readonly ConfigurationProperty propValue;
        private static readonly ConfigurationPropertyCollection properties;
        private readonly string initKey;
        private readonly string initValue;
        /// <summary>
        /// Only the two-argument constructor sets this, and the first Init clears it, so later Init
        /// calls keep the element's current values.
        /// </summary>
        private bool needsInit;
        internal KeyValueConfigurationElement() { }
        public KeyValueConfigurationElement(string key, string value) { needsInit = true; initKey = key; initValue = value; }
        protected internal override ConfigurationPropertyCollection Properties { get => properties; }
        [ConfigurationPropertyAttribute("key", Options = ConfigurationPropertyOptions.IsKey, DefaultValue = "")]
        public string Key { get => (string)this[propKey]; }

        [ConfigurationPropertyAttribute("value", DefaultValue = "")]
        public string Value
        {
            get => (string)this[propValue];
            set => this[propValue] = value;
        }

        protected internal override void Init()
        {
            base.Init();
            if (!needsInit) return;
            needsInit = false;
            // Key has no setter, so the key is written through the indexer.
            this[propKey] = initKey;
            Value = initValue;
        }
    }
}
