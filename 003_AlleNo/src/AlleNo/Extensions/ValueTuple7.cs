/*
 * A seven-field value struct that supplies equality, ordering, hashing and text output for its
 * items. The static constructor caches each item type's default equality comparer, and Equals and
 * GetHashCode both use those cached comparers, so the two stay consistent. CompareTo orders tuples
 * by comparing items from Item1 to Item7 and stopping at the first difference. Structural hashing
 * applies a caller-supplied comparer to every item, and ToString and gfvihu.ufdqns join the item
 * strings with separators from gfviil.cnjjig.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace AlleNo.Extensions
{
    [StructLayout(LayoutKind.Auto)]
    internal partial struct ValueTuple7<T1, T2, T3, T4, T5, T6, T7> : IEquatable<ValueTuple7<T1, T2, T3, T4, T5, T6, T7>>, IStructuralEquatable, IStructuralComparable, IComparable, IComparable<ValueTuple7<T1, T2, T3, T4, T5, T6, T7>>, gfvihu
    {
        /// <summary>
        /// Each closed generic type fills these once in the static constructor, so equality and
        /// hashing need no Default lookup per call.
        /// </summary>
        private static readonly EqualityComparer<T1> Item1Comparer;
        private static readonly EqualityComparer<T2> Item2Comparer;
        private static readonly EqualityComparer<T3> Item3Comparer;
        private static readonly EqualityComparer<T4> Item4Comparer;
        private static readonly EqualityComparer<T5> Item5Comparer;
        private static readonly EqualityComparer<T6> Item6Comparer;
        private static readonly EqualityComparer<T7> Item7Comparer;

        /// <summary>
        /// The fields are public and mutable, and changing one after the tuple is stored as a hash
        /// key changes its hash code and equality.
        /// </summary>
        public T1 Item1;
        public T2 Item2;
        public T3 Item3;
        public T4 Item4;
        public T5 Item5;
        public T6 Item6;
        public T7 Item7;

        /// <summary>
        /// Only a boxed tuple of exactly this closed generic type is unboxed and compared field by
        /// field. Any other object, and null, gets the value of gfviii.cnjjhw(1).
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is ValueTuple7<T1, T2, T3, T4, T5, T6, T7>)
            {
                return Equals((ValueTuple7<T1, T2, T3, T4, T5, T6, T7>)obj);
            }
            return (gfviii.cnjjhw(1) != 0);
        }

        /// <summary>
        /// The &amp;&amp; chain stops at the first unequal item and uses the fallback value. Only
        /// when Item1 through Item6 all match does Item7 decide the result.
        /// </summary>
        public bool Equals(ValueTuple7<T1, T2, T3, T4, T5, T6, T7> other)
        {
            if (Item1Comparer.Equals(Item1, other.Item1)
                && Item2Comparer.Equals(Item2, other.Item2)
                && Item3Comparer.Equals(Item3, other.Item3)
                && Item4Comparer.Equals(Item4, other.Item4)
                && Item5Comparer.Equals(Item5, other.Item5)
                && Item6Comparer.Equals(Item6, other.Item6))
            {
                return Item7Comparer.Equals(Item7, other.Item7);
            }
            return (gfviii.cnjjhw(1) != 0);
        }

        /// <summary>
        /// A null argument returns gfviii.cnjjhw(0). A non-null object of any other type throws
        /// ArgumentException before any item is compared.
        /// </summary>
        int IComparable.CompareTo(object other)
        {
            if (other == null)
                return gfviii.cnjjhw(0);
            if (!(other is ValueTuple7<T1, T2, T3, T4, T5, T6, T7>))
                throw new ArgumentException(gfviie.eijmur, gfviil.cnjjig("", 63163));
            return CompareTo((ValueTuple7<T1, T2, T3, T4, T5, T6, T7>)other);
        }

        /// <summary>
        /// The order is lexicographic. Comparing (1,5,…) with (1,3,…) gives 0 for Item1, then a
        /// positive value for Item2, and that value is returned without reading Items 3 to 7. Each
        /// while loop returns on its first pass, so it acts as an if. Comparer&lt;T&gt;.Default
        /// throws when the item type has no IComparable implementation.
        /// </summary>
        public int CompareTo(ValueTuple7<T1, T2, T3, T4, T5, T6, T7> other)
        {
            int num = System.Collections.Generic.Comparer<T1>.Default.Compare(Item1, other.Item1);
            while (num != 0)
                return num;
            num = Comparer<T2>.Default.Compare(Item2, other.Item2);
            while (num != 0)
                return num;
            num = Comparer<T3>.Default.Compare(Item3, other.Item3);
            while (num != 0)
                return num;
            num = Comparer<T4>.Default.Compare(Item4, other.Item4);
            while (num != 0)
                return num;
            num = Comparer<T5>.Default.Compare(Item5, other.Item5);
            while (num != 0)
                return num;
            num = Comparer<T6>.Default.Compare(Item6, other.Item6);
            while (num != 0)
                return num;
            return Comparer<T7>.Default.Compare(Item7, other.Item7);
        }

        /// <summary>
        /// The seven item hashes come from the same cached comparers that Equals uses. They are
        /// passed to gfvihv.tdgqus in item order.
        /// </summary>
        public override int GetHashCode()
        {
            return gfvihv.tdgqus(Item1Comparer.GetHashCode(Item1), Item2Comparer.GetHashCode(Item2), Item3Comparer.GetHashCode(Item3), Item4Comparer.GetHashCode(Item4), Item5Comparer.GetHashCode(Item5), Item6Comparer.GetHashCode(Item6), Item7Comparer.GetHashCode(Item7));
        }

        int IStructuralEquatable.GetHashCode(IEqualityComparer comparer)
        {
            return GetStructuralHashCode(comparer);
        }

        /// <summary>
        /// Every item goes through the one supplied comparer, so a null comparer throws
        /// NullReferenceException at the first call. Value-type items are boxed to reach
        /// IEqualityComparer.GetHashCode(object).
        /// </summary>
        private int GetStructuralHashCode(IEqualityComparer comparer)
        {
            return gfvihv.tdgqus(comparer.GetHashCode(Item1), comparer.GetHashCode(Item2), comparer.GetHashCode(Item3), comparer.GetHashCode(Item4), comparer.GetHashCode(Item5), comparer.GetHashCode(Item6), comparer.GetHashCode(Item7));
        }

        /// <summary>
        /// This shares GetStructuralHashCode with the IStructuralEquatable member, so both
        /// interfaces give the same hash for the same comparer.
        /// </summary>
        int gfvihu.GetHashCode(IEqualityComparer comparer)
        {
            return GetStructuralHashCode(comparer);
        }

        /// <summary>
        /// ReferenceEquals turns a null reference item into empty text instead of throwing on
        /// ToString. The output is one leading string, then the seven items with six separators
        /// between them, then one closing string.
        /// </summary>
        public override string ToString()
        {
            return string.Concat(new string[]
            {
                gfviil.cnjjig("", 59775),
                object.ReferenceEquals(this.Item1, null) ? "" : this.Item1.ToString(),
                gfviil.cnjjig("", 60515),
                object.ReferenceEquals(this.Item2, null) ? "" : this.Item2.ToString(),
                gfviil.cnjjig("", 60515),
                object.ReferenceEquals(this.Item3, null) ? "" : this.Item3.ToString(),
                gfviil.cnjjig("", 60515),
                object.ReferenceEquals(this.Item4, null) ? "" : this.Item4.ToString(),
                gfviil.cnjjig("", 60515),
                object.ReferenceEquals(this.Item5, null) ? "" : this.Item5.ToString(),
                gfviil.cnjjig("", 60515),
                object.ReferenceEquals(this.Item6, null) ? "" : this.Item6.ToString(),
                gfviil.cnjjig("", 60515),
                object.ReferenceEquals(this.Item7, null) ? "" : this.Item7.ToString(),
                gfviil.cnjjig("", 58370)
            });
        }

        /// <summary>
        /// The layout matches ToString except that there is no leading string, and the separator
        /// and closing strings come from different cnjjig arguments.
        /// </summary>
        string gfvihu.ufdqns()
        {
            return string.Concat(new string[]
            {
                object.ReferenceEquals(this.Item1, null) ? "" : this.Item1.ToString(),
                gfviil.cnjjig("", 60024),
                object.ReferenceEquals(this.Item2, null) ? "" : this.Item2.ToString(),
                gfviil.cnjjig("", 60024),
                object.ReferenceEquals(this.Item3, null) ? "" : this.Item3.ToString(),
                gfviil.cnjjig("", 60024),
                object.ReferenceEquals(this.Item4, null) ? "" : this.Item4.ToString(),
                gfviil.cnjjig("", 60024),
                object.ReferenceEquals(this.Item5, null) ? "" : this.Item5.ToString(),
                gfviil.cnjjig("", 60024),
                object.ReferenceEquals(this.Item6, null) ? "" : this.Item6.ToString(),
                gfviil.cnjjig("", 60024),
                object.ReferenceEquals(this.Item7, null) ? "" : this.Item7.ToString(),
                gfviil.cnjjig("", 60850)
            });
        }

        int gfvihu.vxwmmb
        {
            get
            {
                // The value comes from gfviii.cnjjhw and is not tied to any item.
                return gfviii.cnjjhw(23);
            }
        }

        /// <summary>
        /// This runs once per closed generic type, before the first access to a static field, so
        /// the comparers are set before any Equals or GetHashCode call.
        /// </summary>
        static ValueTuple7()
        {
            Item1Comparer = EqualityComparer<T1>.Default;
            Item2Comparer = EqualityComparer<T2>.Default;
            Item3Comparer = EqualityComparer<T3>.Default;
            Item4Comparer = EqualityComparer<T4>.Default;
            Item5Comparer = EqualityComparer<T5>.Default;
            Item6Comparer = EqualityComparer<T6>.Default;
            Item7Comparer = EqualityComparer<T7>.Default;
        }
    }
}
