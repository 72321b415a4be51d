/*
 * Keeps sequences of fkglug items and reuses instances: dwdtvw builds a key from the array, looks
 * it up in a static dictionary and returns the instance stored under an equal key, adding a new
 * one otherwise. Slicing (dwdtvv) and joining (dwdtvx) build fresh arrays and pass them through
 * dwdtvw. Empty inputs return the shared asebwp instance rather than a cached one. The array given
 * to an instance is kept by reference, so changing it later would no longer match the hash its key
 * took at creation.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal sealed partial class fkgluh
    {
        private fkgluh(fkglug[] items)
        {
            this.items = items;
        }

        public int dnsxxu
        {
            get
            {
                return dnsxxv.Length;
            }
        }

        public fkglug[] dnsxxv
        {
            get
            {
                return items;
            }
        }

        public fkglug this[int i]
        {
            get
            {
                return dnsxxv[i];
            }
        }

        /// <summary>
        /// Copies length items from sourceIndex into destination, starting at index 0 of
        /// destination.
        /// </summary>
        public void dwdtvu(int sourceIndex, int length, fkglug[] destination)
        {
            Array.Copy(dnsxxv, sourceIndex, destination, 0, length);
        }

        public static fkgluh dwdtvv(int length, fkgluh source, int startIndex)
        {
            if (length == 0)
            {
                return fkgluh.asebwp;
            }
            // A slice as long as the whole source returns the source itself, without reading
            // startIndex.
            if (length == source.dnsxxu)
            {
                return source;
            }
            fkglug[] array = new fkglug[length];
            // ConstrainedCopy throws on a range past the source's end and then leaves array
            // unchanged.
            Array.ConstrainedCopy(source.dnsxxv, startIndex, array, 0, length);
            return fkgluh.dwdtvw(array);
        }

        public static fkgluh dwdtvw(params fkglug[] items)
        {
            if (items == null || items.Length == 0)
            {
                return fkgluh.asebwp;
            }
            // The key keeps items by reference and computes its hash once, here.
            fkgluh.rnbypv key = new fkgluh.rnbypv(items);
            fkgluh result;
            if (!fkgluh.cache.TryGetValue(key, out result))
            {
                result = new fkgluh(items);
                fkgluh.cache.Add(key, result);
            }
            return result;
        }

        public static fkgluh dwdtvx(fkgluh first, fkgluh second)
        {
            // When either side is empty, the other instance is returned as is, with no copy or
            // cache lookup.
            fkglug[] firstItems = first.dnsxxv;
            if (firstItems.Length == 0)
            {
                return second;
            }
            fkglug[] secondItems = second.dnsxxv;
            if (secondItems.Length == 0)
            {
                return first;
            }
            fkglug[] combined = new fkglug[firstItems.Length + secondItems.Length];
            Array.Copy(firstItems, 0, combined, 0, firstItems.Length);
            Array.Copy(secondItems, 0, combined, firstItems.Length, secondItems.Length);
            return fkgluh.dwdtvw(combined);
        }

        private readonly fkglug[] items;

        private static readonly Dictionary<fkgluh.rnbypv, fkgluh> cache = new Dictionary<fkgluh.rnbypv, fkgluh>();

        public static readonly fkgluh asebwp = new fkgluh(Array.Empty<fkglug>());

        [fkgloh]
        private partial struct rnbypv : IEquatable<fkgluh.rnbypv>
        {
            public rnbypv(fkglug[] aeda)
            {
                this.mlycvl = aeda;
                int hash = 4328;
                for (int index = 0; index < aeda.Length; index++)
                {
                    fkglug item = aeda[index];
                    // Multiplies by 31. One null item gives 4328 × 31 = 134168, with nothing mixed
                    // in.
                    hash = (hash << 5) - hash;
                    if (item != null)
                    {
                        hash ^= item.GetHashCode();
                    }
                }
                this.mlycvm = hash;
            }

            public override int GetHashCode()
            {
                return this.mlycvm;
            }

            private readonly fkglug[] mlycvl;

            /// <summary>
            /// The hash from the constructor, returned by GetHashCode without being computed again.
            /// </summary>
            private readonly int mlycvm;
        }
    }
}
