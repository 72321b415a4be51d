/*
 * Keeps one static registry of pymppr entries, keyed by the identity of an owner and a definition.
 * Each later entry for the same key is appended to a chain linked through qfpfxj. ferpit stamps
 * the definition onto an entry and registers it; ferpis fetches a key's chain and returns its
 * first entry whose flags overlap the requested ones.
 */
namespace AlleNo.Extensions {
    internal static class pymppv {
        private static readonly System.Collections.Generic.Dictionary<RegistryKey, pymppr> registry = new System.Collections.Generic.Dictionary<RegistryKey, pymppr>();
        public static pymppr ferpis(pympmz owner, pymppl definition, pymppu flags) {
            pymppr first;
            if (!registry.TryGetValue(new RegistryKey(owner, definition), out first)) {
                return null;
            }
            return FindMatching(first, flags);
        }
        public static void ferpit(pymppl definition, pymppr entry) {
            entry.qfpfxh = definition;
            Register(entry);
        }
        /// <summary>
        /// Entries whose vdwuvx kind equals pymsha.mckicj(6) or pymsha.mckicj(12) are never
        /// registered. The key is built from qfpfxg and qfpfxh, so ferpit must set qfpfxh first. A
        /// new key stores the entry as the chain head; otherwise it is linked after the current
        /// tail, which keeps registration order.
        /// </summary>
        private static void Register(pymppr entry) {
            pympps kind = entry.vdwuvx();
            if ((int)kind == pymsha.mckicj(6) || (int)kind == pymsha.mckicj(12)) {
                return;
            }
            pymppr last;
            if (!registry.TryGetValue(new RegistryKey(entry.qfpfxg, entry.qfpfxh), out last)) {
                registry.Add(new RegistryKey(entry.qfpfxg, entry.qfpfxh), entry);
                return;
            }
            while (last != null && last.qfpfxj != null) {
                last = last.qfpfxj;
            }
            last.qfpfxj = entry;
        }
        /// <summary>
        /// Tests chain entries in order, and the first whose vdwuvz bits share any bit with flags
        /// wins. With flags 0b0110, an entry with 0b0100 matches and one with 0b1001 does not. The
        /// head must be non-null.
        /// </summary>
        private static pymppr FindMatching(pymppr candidate, pymppu flags) {
            do {
                long matched = (long)flags & (long)candidate.vdwuvz();
                if (matched != 0) {
                    return candidate;
                }
                candidate = candidate.qfpfxj;
            } while (candidate != null);
            return null;
        }
        /// <summary>
        /// Equality compares both fields by reference, while the hash combines each field's own
        /// GetHashCode, so both fields must be non-null when the key is hashed.
        /// </summary>
        [pymplu]
        private struct RegistryKey : System.IEquatable<RegistryKey> {
            private readonly pympmz owner;
            private readonly pymppl definition;
            public RegistryKey(pympmz owner, pymppl definition) {
                this.owner = owner;
                this.definition = definition;
            }
            public bool Equals(RegistryKey other) {
                if (object.ReferenceEquals(owner, other.owner) && object.ReferenceEquals(definition, other.definition)) {
                    return pymsha.mckicj(0) != 0;
                }
                return pymsha.mckicj(1) != 0;
            }
            public override int GetHashCode() {
                return owner.GetHashCode() ^ definition.GetHashCode();
            }
        }
    }
}
