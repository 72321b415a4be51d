/*
 * Holds the names of an owner group's child groups, keyed case-sensitively. The constructor
 * collects the names from configuration.btdeim entries whose bdxekh equals the owner's
 * SectionName. Only names are stored. Get builds the full key from the owner's SectionName and the
 * child name, then resolves the actual group from the configuration each time. Detach clears both
 * the configuration and the names, and after that every guarded member throws.
 */
using System;
using System.Collections;
using System.Collections.Specialized;

namespace AlleNo.Extensions
{
    internal sealed partial class ConfigSectionGroupCollection : NameObjectCollectionBase
    {
        /// <summary>
        /// The config argument is used right away, so a null value fails here.
        /// </summary>
        internal ConfigSectionGroupCollection(mafizt config, ConfigSectionGroup ownerGroup) : base(StringComparer.Ordinal)
        {
            configuration = config;
            owner = ownerGroup;
            IDictionaryEnumerator enumerator = configuration.btdeim.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    DictionaryEntry dictionaryEntry = (DictionaryEntry)enumerator.Current;
                    mafiyu entry = (mafiyu)dictionaryEntry.Value;
                    if (entry.bdxekh == owner.SectionName)
                    {
                        // Key and value are both the name, and group objects are not cached here.
                        base.BaseAdd(entry.Name, entry.Name);
                    }
                }
            }
            finally
            {
                // The finally block disposes the enumerator only if it implements IDisposable,
                // including when an entry cast throws.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        public ConfigSectionGroup this[string name]
        {
            get
            {
                return Get(name);
            }
        }

        public ConfigSectionGroup this[int index]
        {
            get
            {
                return Get(index);
            }
        }

        internal void Detach()
        {
            configuration = null;
            base.BaseClear();
        }

        private void EnsureAttached()
        {
            if (configuration == null)
            {
                throw new InvalidOperationException(mafiva.wengow);
            }
        }

        public void Add(string name, ConfigSectionGroup group)
        {
            EnsureAttached();
            // The group is registered in the configuration first. If bjkqym throws, the name is
            // not added locally.
            configuration.bjkqym(owner.SectionName, name, group);
            base.BaseAdd(name, name);
        }

        public void Clear()
        {
            EnsureAttached();
            // bjkqzt runs only for an initialized owner. The per-key removal below runs in either
            // case.
            if (owner.IsInitialized)
            {
                configuration.bjkqzt();
            }
            // Keys are copied to an array first, so the loop walks a fixed snapshot even if auueay
            // changes the collection.
            string[] baseGetAllKeys = base.BaseGetAllKeys();
            int i = 0;
            int num = baseGetAllKeys.Length;
            while (i < num)
            {
                string text = baseGetAllKeys[i];
                auueay(text);
                i++;
            }
        }

        public void CopyTo(ConfigSectionGroup[] array, int index)
        {
            if (array == null)
            {
                throw new ArgumentNullException(maflmp.lhgapx(955909));
            }
            int count = Count;
            int num = array.Length - index;
            // Example: for an array of length 10 with index 7, there is room for 3. With a Count
            // of 4 this throws.
            if (num < count)
            {
                throw new ArgumentOutOfRangeException(maflmp.lhgapx(955907));
            }
            int num2 = 0;
            int num3 = index;
            while (num2 < count)
            {
                array[num3] = Get(num2);
                num2++;
                num3++;
            }
        }

        public ConfigSectionGroup Get(int index)
        {
            return Get(GetKey(index));
        }

        public ConfigSectionGroup Get(string name)
        {
            EnsureAttached();
            if (string.IsNullOrEmpty(name))
            {
                // A null or empty name throws the exception built by mafiyr.wcqaus.
                throw mafiyr.wcqaus(maflmp.lhgapx(956409));
            }
            // A dotted name such as "a.b" returns null instead of throwing.
            if (name.IndexOf('.') >= 0)
            {
                return null;
            }
            string text = mafivy.dnwrri(owner.SectionName, name);
            return configuration.bjkqxz(text);
        }

        public override IEnumerator GetEnumerator()
        {
            // Count is read once, and each item is resolved through Get(int) as it is yielded.
            int count = Count;
            for (int i = 0; i < count; i++)
            {
                yield return this[i];
            }
        }

        public string GetKey(int index)
        {
            return base.BaseGetKey(index);
        }

        public void RemoveAt(int index)
        {
            EnsureAttached();
            // The key is resolved by position, and removal is delegated to auueay.
            auueay(GetKey(index));
        }

        private mafizt configuration;

        private readonly ConfigSectionGroup owner;
    }
}
