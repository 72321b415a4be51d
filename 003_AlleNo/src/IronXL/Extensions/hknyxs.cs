/*
 * Keeps a lock-guarded registry of string-keyed entries, each holding a handler or an exception,
 * and counts notifications against them. wjfklr picks one of three Record methods by the sender's
 * runtime type. Each of those gets or creates a counter for a string pair in that entry's matching
 * dictionary, then calls lpmfry on it. A key must be registered through hclcac or hclcad before
 * its notifications count.
 */
namespace IronXL.Extensions {
    using System.Collections.Generic;

    internal sealed class hknyxs : hknyxq, hknyvv {
        /// <summary>
        /// This one lock covers registration, recording and the snapshot getter.
        /// </summary>
        private object _syncRoot;

        private Dictionary<string, hknyxv> _entries;

        /// <summary>
        /// Copies the values into a new list under the lock, so callers enumerate without holding
        /// it; later registrations miss an earlier snapshot.
        /// </summary>
        public IEnumerable<hknyxv> vsithl {
            get {
                lock (_syncRoot) {
                    return new System.Collections.ObjectModel.ReadOnlyCollection<hknyxv>(
                        new System.Collections.Generic.List<hknyxv>(_entries.Values));
                }
            }
        }

        public hknyxs()
        {
            _syncRoot = new object();
            _entries
                = new System.Collections.Generic.Dictionary<string,
                    hknyxv
                >();
        }

        /// <summary>
        /// A null handler is ignored, and an existing key keeps its first entry. A null key makes
        /// the dictionary throw ArgumentNullException.
        /// </summary>
        public void hclcac(string key, hknzas handler)
        {
            if (handler == null)
                return;

            lock (_syncRoot) {
                if (_entries.ContainsKey(key))
                    return;

                hknyxv entry = new hknyxv();
                entry.chbmhi = handler;
                _entries.Add(key, entry);
            }
        }

        /// <summary>
        /// Shares one key space with hclcac, so a key registered by either method blocks the other.
        /// </summary>
        public void hclcad(string key, System.Exception error)
        {
            if (error == null)
                return;

            lock (_syncRoot) {
                if (_entries.ContainsKey(key))
                    return;

                hknyxv entry = new hknyxv();
                entry.chbmhj = error;
                _entries.Add(key, entry);
            }
        }

        public void wjfklr(hknyvw sender, params object[] args)
        {
            // Calls with any other argument count record nothing.
            if (args.Length != hkocwy.eudxrm(4))
                return;

            string
                secondPart,
                entryKey,
                firstPart = (string)args[0];

            // The first matching type test returns, and a sender of none of these types records
            // nothing. A non-string argument throws InvalidCastException.
            if (sender is hknzan) {
                secondPart = (string)args[hkocwy.eudxrm(0)];
                entryKey = (string)args[hkocwy.eudxrm(3)];
                RecordFirst(entryKey, firstPart, secondPart);
                return;
            }

            if (sender is hknzam) {
                secondPart = (string)args[hkocwy.eudxrm(0)];
                entryKey = (string)args[hkocwy.eudxrm(3)];
                RecordSecond(entryKey, firstPart, secondPart);
                return;
            }

            if (sender is hknyyh) {
                secondPart = (string)args[hkocwy.eudxrm(0)];
                entryKey = (string)args[hkocwy.eudxrm(3)];
                RecordThird(entryKey, firstPart, secondPart);
            }
        }

        /// <summary>
        /// FindEntry takes no lock itself, so it runs under this one. Unregistered or null keys are
        /// dropped. The first occurrence of a pair creates its counter, and every occurrence, that
        /// one included, calls lpmfry.
        /// </summary>
        private void RecordFirst(
            string entryKey, string firstPart, string secondPart)
        {
            lock (_syncRoot) {
                hknyxv entry = FindEntry(entryKey);
                if (entry == null)
                    return;

                hknyxu pairKey = new hknyxu(firstPart, secondPart);
                hknyxt counter;
                if (!entry.chbmhl.TryGetValue(pairKey, out counter)) {
                    counter = new hknyxt(pairKey.dwxtpl, pairKey.dwxtpm);
                    entry.chbmhl.Add(pairKey, counter);
                }

                counter.lpmfry();
            }
        }

        /// <summary>
        /// Same steps as RecordFirst, tallying into chbmhk.
        /// </summary>
        private void RecordSecond(
            string entryKey, string firstPart, string secondPart)
        {
            lock (_syncRoot) {
                hknyxv entry = FindEntry(entryKey);
                if (entry == null)
                    return;

                hknyxu pairKey = new hknyxu(firstPart, secondPart);
                hknyxt counter;
                if (!entry.chbmhk.TryGetValue(pairKey, out counter)) {
                    counter = new hknyxt(pairKey.dwxtpl, pairKey.dwxtpm);
                    entry.chbmhk.Add(pairKey, counter);
                }

                counter.lpmfry();
            }
        }

        /// <summary>
        /// Same steps as RecordFirst, tallying into chbmhm.
        /// </summary>
        private void RecordThird(
            string entryKey, string firstPart, string secondPart)
        {
            lock (_syncRoot) {
                hknyxv entry = FindEntry(entryKey);
                if (entry == null)
                    return;

                hknyxu pairKey = new hknyxu(firstPart, secondPart);
                hknyxt counter;
                if (!entry.chbmhm.TryGetValue(pairKey, out counter)) {
                    counter = new hknyxt(pairKey.dwxtpl, pairKey.dwxtpm);
                    entry.chbmhm.Add(pairKey, counter);
                }

                counter.lpmfry();
            }
        }

        /// <summary>
        /// A null key returns null instead of letting TryGetValue throw.
        /// </summary>
        private hknyxv FindEntry(string entryKey)
        {
            if (entryKey == null)
                return null;

            hknyxv entry;
            if (_entries.TryGetValue(entryKey, out entry))
                return entry;

            return null;
        }

        /// <summary>
        /// Null or empty text returns string.Empty. Otherwise the whole UTF-8 encoding goes to
        /// mnqokk, and ouqxah is returned as Base64.
        /// </summary>
        public string hclcab(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;

            hknzaq hasher = new hknzaq(0);
            hasher
                .mnqokk(
                    System.Text.Encoding.UTF8.GetBytes(
                        text), 0,
                    System.Text.Encoding.UTF8.GetByteCount(text));

            return System.Convert
                .ToBase64String(hasher.ouqxah);
        }
    }
}
