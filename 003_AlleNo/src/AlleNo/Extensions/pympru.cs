/*
 * Interns sequences of pymprt. spocnh looks up an element array in a static cache keyed by apyjch
 * and returns one shared pympru for each content-equal sequence, while null or empty input yields
 * the single ounlep instance. spocng slices and spocni concatenates existing instances, and both
 * pass any new array back through spocnh, so results with equal contents come out as the same
 * object.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal sealed partial class pympru
    {
        public int sigeol
        {
            get
            {
                return this.sigeom.Length;
            }
        }

        public pymprt[] sigeom
        {
            get
            {
                return this.items;
            }
        }

        public pymprt this[int i]
        {
            get
            {
                return sigeom[i];
            }
        }

        /// <summary>
        /// Copies length elements, starting at sourceIndex, into the start of destination.
        /// </summary>
        public void spocnf(int sourceIndex, int length, pymprt[] destination)
        {
            Array.Copy(sigeom, sourceIndex, destination, 0, length);
        }

        /// <summary>
        /// Returns ounlep for zero length and source itself when length equals its count;
        /// otherwise, e.g. length 2 at startIndex 1 of five elements, copies elements 1 and 2 into
        /// a new array and interns it.
        /// </summary>
        public static pympru spocng(int length, pympru source, int startIndex)
        {
            if (length == 0)
            {
                return ounlep;
            }

            if (length == source.sigeol)
            {
                return source;
            }

            pymprt[] sigeom = source.sigeom;
            pymprt[] array = new pymprt[length];
            Array.ConstrainedCopy(sigeom, startIndex, array, 0, length);
            return spocnh(array);
        }

        /// <summary>
        /// The array passed in is stored in the new instance as-is, not copied, so it is both the
        /// cache key's and the instance's contents.
        /// </summary>
        public static pympru spocnh(params pymprt[] elements)
        {
            if (elements != null && elements.Length != 0)
            {
                apyjch key = new(elements);
                if (!cache.TryGetValue(key, out pympru value))
                {
                    value = new pympru(elements);
                    cache.Add(key, value);
                }

                return value;
            }

            return ounlep;
        }

        /// <summary>
        /// An empty operand returns the other one unchanged; e.g. [a, b] and [c] become a new [a,
        /// b, c] that is then interned.
        /// </summary>
        public static pympru spocni(pympru first, pympru second)
        {
            pymprt[] sigeom = first.sigeom;
            if (sigeom.Length == 0)
            {
                return second;
            }

            pymprt[] sigeom2 = second.sigeom;
            pymprt[] array;
            if (sigeom2.Length == 0)
            {
                return first;
            }

            array = new pymprt[sigeom.Length + sigeom2.Length];
            Array.Copy(sigeom, 0, array, 0, sigeom.Length);
            Array.Copy(sigeom2, 0, array, sigeom.Length, sigeom2.Length);
            return spocnh(array);
        }
        #region  Init
        readonly pymprt[] items;

        /// <summary>
        /// Maps each sequence's key to its one shared instance; entries are only ever added here.
        /// </summary>
        static readonly Dictionary<apyjch, pympru> cache = new();

        public static readonly pympru ounlep = new pympru(Array.Empty<pymprt>());

        private pympru(pymprt[] elements)
        {
            items = elements;
        }
        #endregion

        [pymplu]
        private partial struct apyjch : IEquatable<apyjch>
        {
            /// <summary>
            /// The same array reference counts as equal; otherwise slinbq and length must match
            /// before the elements are compared one by one with !=.
            /// </summary>
            public bool Equals(apyjch other)
            {
                pymprt[] array = slinbp;
                pymprt[] array2 = other.slinbp;
                if (array2 == array)
                {
                    return true;
                }

                if(other.slinbq != slinbq || array2.Length != array.Length)
                {
                    return false;
                }

                for (int i = 0; i < array.Length; i++)
                {
                    if(array[i] != array2[i])
                    {
                        return false;
                    }
                }

                return true;
            }
            private readonly pymprt[] slinbp;
            private readonly int slinbq;

            /// <summary>
            /// Equals also compares slinbq, so keys that pass its full comparison hash alike.
            /// </summary>
            public override int GetHashCode()
            {
                return slinbq;
            }
        }
    }
}
