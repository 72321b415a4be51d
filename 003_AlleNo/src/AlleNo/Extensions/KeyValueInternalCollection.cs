/*
 * Copies each setting of a settings section into the inherited name/value collection when it is
 * built. After that, Add, Clear and Remove change the section's settings first and then the
 * inherited collection, so the two stay in step.
 */
using System;
using System.Collections.Specialized;

namespace AlleNo.Extensions
{
    /// <summary>
    /// A name/value collection that mirrors the settings of an application settings section.
    /// </summary>
    internal sealed class KeyValueInternalCollection : NameValueCollection {
        private readonly AppSettingsSection root;
        public KeyValueInternalCollection(AppSettingsSection root) {
            this.root = root; var enumerator = this.root.Settings.GetEnumerator();
            try {
                // Each setting is cast to KeyValueConfigurationElement. Calling base.Add fills the
                // collection without adding the setting back into the section.
                while (true) { if (!enumerator.MoveNext()) break; var element = (KeyValueConfigurationElement)enumerator.Current; base.Add(element.Key, element.Value); }
            } finally {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null) disposable.Dispose();
            }
        }
        /// <summary>
        /// The new element receives its key and value later, when its Init runs.
        /// </summary>
        public override void Add(string key, string value) { root.Settings.Add(new KeyValueConfigurationElement(key, value)); base.Add(key, value); }
        public override void Clear() { root.Settings.Clear(); base.Clear(); }
        public override void Remove(string key) { root.Settings.Remove(key); base.Remove(key); }
    }
}
