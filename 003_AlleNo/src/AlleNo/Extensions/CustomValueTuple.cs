using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace AlleNo.Extensions
{
    [StructLayout(LayoutKind.Auto)]
    internal struct CustomValueTuple<T1, T2, T3, T4> : IEquatable<CustomValueTuple<T1, T2, T3, T4>>, IStructuralEquatable, IStructuralComparable, System.IComparable, IComparable<CustomValueTuple<T1, T2, T3, T4>>, gfvihu
    {
        ///  <summary>Returns a value indicating whether this instance is equal to a specified object.</summary>  <param name="obj">An object to compare with this instance.</param>  <returns>true if obj has the same value as this instance; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            return obj is CustomValueTuple<T1, T2, T3, T4> objAsRsm && Equals(objAsRsm);
        }
        private static readonly EqualityComparer<T1> Item1Comparer;
        private static readonly EqualityComparer<T2> Item2Comparer;
        private static readonly EqualityComparer<T3> Item3Comparer;
        private static readonly EqualityComparer<T4> Item4Comparer;

        /// <summary>Returns a value indicating whether this instance is equal to a specified <see cref = "T:System.ValueTuple`4"></see> value.</summary>  <param name="other">An object to compare to this instance.</param>  <returns>true if this instance is equal to <paramref name="other"></paramref>; otherwise, false.</returns>
        public bool Equals(CustomValueTuple<T1, T2, T3, T4> other)
        {
            return Item1Comparer.Equals(Item1, other.Item1)
                 && Item2Comparer.Equals(Item2, other.Item2)
                 && Item3Comparer.Equals(Item3, other.Item3)
                 && Item4Comparer.Equals(Item4, other.Item4);
        }

        bool IStructuralEquatable.Equals(object other, IEqualityComparer comparer)
        {
            if (!(other is CustomValueTuple<T1, T2, T3, T4> objAsRsm))
            {
                return false;
            }

            return comparer.Equals(Item1, objAsRsm.Item1)
                 && comparer.Equals(Item2, objAsRsm.Item2)
                 && comparer.Equals(Item3, objAsRsm.Item3)
                 && comparer.Equals(Item4, objAsRsm.Item4);
        }

        int IComparable.CompareTo(object other)
        {
            if (other == null)
            {
                return 1;
            }

            if (!(other is CustomValueTuple<T1, T2, T3, T4> objAsRsm))
            {
                throw new ArgumentException(gfviie.eijmur);
            }

            return CompareTo(objAsRsm);
        }

        int IStructuralComparable.CompareTo(object other, IComparer comparer)
        {
            if (other == null)
            {
                return 1;
            }

            if (!(other is CustomValueTuple<T1, T2, T3, T4> objAsRsm))
            {
                throw new ArgumentException(gfviie.eijmur);
            }

            var num = comparer.Compare(Item1, objAsRsm.Item1);
            if (num != 0)
            {
                return num;
            }

            num = comparer.Compare(Item2, objAsRsm.Item2);
            if (num != 0)
            {
                return num;
            }

            num = comparer.Compare(Item3, objAsRsm.Item3);
            if (num != 0)
            {
                return num;
            }

            return comparer.Compare(Item4, objAsRsm.Item4);
        }

        /// <summary>Compares this instance to a specified <see cref = "T:System.ValueTuple`4"></see> and returns an integer that indicates whether this instance precedes, follows, or appears in the same position in the sort order as the specified <see cref = "T:System.ValueTuple`4"></see>.</summary>  <param name="other">An object to compare with this instance.</param>  <returns>A signed number indicating the relative values of this instance and the <paramref name="other"></paramref> parameter.  
        /// Return Value  
        /// Description  
        /// -1  
        /// This instance precedes <paramref name="other"></paramref> in the sort order.  
        /// 0  
        /// This instance occurs in the same position in the sort order as <paramref name="other"></paramref>.  
        /// 1  
        /// This instance follows <paramref name="other"></paramref> in the sort order.</returns>
        public int CompareTo(CustomValueTuple<T1, T2, T3, T4> other)
        {
            var num = Comparer<T1>.Default.Compare(Item1, other.Item1);
            if (num != 0)
            {
                return num;
            }

            num = Comparer<T2>.Default.Compare(Item2, other.Item2);
            if (num != 0)
            {
                return num;
            }

            num = Comparer<T3>.Default.Compare(Item3, other.Item3);
            if (num != 0)
            {
                return num;
            }

            return Comparer<T4>.Default.Compare(Item4, other.Item4);
        }

        /// <summary>Returns the hash code for this instance.</summary>  <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
        public override int GetHashCode()
        {
            return gfvihv.tdgqup(Item1Comparer.GetHashCode(Item1), Item2Comparer.GetHashCode(Item2), Item3Comparer.GetHashCode(Item3), Item4Comparer.GetHashCode(Item4));
        }

        int IStructuralEquatable.GetHashCode(IEqualityComparer comparer)
        {
            return GetHashCodeCore(comparer);
        }

        private int GetHashCodeCore(IEqualityComparer comparer)
        {
            return gfvihv.tdgqup(comparer.GetHashCode(Item1), comparer.GetHashCode(Item2), comparer.GetHashCode(Item3), comparer.GetHashCode(Item4));
        }

        int gfvihu.GetHashCode(IEqualityComparer other)
        {
            return GetHashCodeCore(other);
        }

        ///  <summary>Returns the string representation of this instance.</summary>  <returns>The string representation of this instance.</returns>
        public override string ToString()
        {
            return gfviic.eiiiuh + Item1 + gfviib.emvjqk + Item2 + gfviib.emvjqk + Item3 + gfviib.emvjqk + Item4 + gfviic.emvjqm;
        }

        string gfvihu.ufdqns()
        {
            return Item1 + gfviib.emvjqk + Item2 + gfviib.emvjqk + Item3 + gfviib.emvjqk + Item4 + gfviic.emvjqm;
        }

        int gfvihu.vxwmmb => 4;

        static CustomValueTuple()
        {
            Item1Comparer = EqualityComparer<T1>.Default;
            Item2Comparer = EqualityComparer<T2>.Default;
            Item3Comparer = EqualityComparer<T3>.Default;
            Item4Comparer = EqualityComparer<T4>.Default;
        }

        public T1 Item1;
        public T2 Item2;
        public T3 Item3;
        public T4 Item4;

        public CustomValueTuple(T1 item1, T2 item2, T3 item3, T4 item4)
        {
            Item1 = item1;
            Item2 = item2;
            Item3 = item3;
            Item4 = item4;
        }
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct CustomValueTuple<T1, T2, T3, T4, T5> : IEquatable<CustomValueTuple<T1, T2, T3, T4, T5>>, IStructuralEquatable, IStructuralComparable, System.IComparable, IComparable<CustomValueTuple<T1, T2, T3, T4, T5>>, gfvihu
    {
        ///  <summary>Returns a value indicating whether this instance is equal to a specified object.</summary>  <param name="obj">An object to compare with this instance.</param>  <returns>true if obj has the same value as this instance; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            return obj is CustomValueTuple<T1, T2, T3, T4, T5> objAsRsm && Equals(objAsRsm);
        }

        private static readonly EqualityComparer<T1> Item1Comparer;
        private static readonly EqualityComparer<T2> Item2Comparer;
        private static readonly EqualityComparer<T3> Item3Comparer;
        private static readonly EqualityComparer<T4> Item4Comparer;
        private static readonly EqualityComparer<T5> Item5Comparer;

        /// <summary>Returns a value indicating whether this instance is equal to a specified <see cref = "T:System.ValueTuple`5"></see> value.</summary>  <param name="other">An object to compare to this instance.</param>  <returns>true if this instance is equal to <paramref name="other"></paramref>; otherwise, false.</returns>
        public bool Equals(CustomValueTuple<T1, T2, T3, T4, T5> other)
        {
            return Item1Comparer.Equals(Item1, other.Item1)
                 && Item2Comparer.Equals(Item2, other.Item2)
                 && Item3Comparer.Equals(Item3, other.Item3)
                 && Item4Comparer.Equals(Item4, other.Item4)
                 && Item5Comparer.Equals(Item5, other.Item5);
        }

        bool IStructuralEquatable.Equals(object other, IEqualityComparer comparer)
        {
            if (!(other is CustomValueTuple<T1, T2, T3, T4, T5> objAsRsm))
            {
                return false;
            }

            return comparer.Equals(Item1, objAsRsm.Item1)
                 && comparer.Equals(Item2, objAsRsm.Item2)
                 && comparer.Equals(Item3, objAsRsm.Item3)
                 && comparer.Equals(Item4, objAsRsm.Item4)
                 && comparer.Equals(Item5, objAsRsm.Item5);
        }

        int IComparable.CompareTo(object other)
        {
            if (other == null)
            {
                return 1;
            }

            if (!(other is CustomValueTuple<T1, T2, T3, T4, T5> objAsRsm))
            {
                throw new ArgumentException(gfviie.eijmur);
            }

            return CompareTo(objAsRsm);
        }

        int IStructuralComparable.CompareTo(object other, IComparer comparer)
        {
            if (other == null)
            {
                return 1;
            }

            if (!(other is CustomValueTuple<T1, T2, T3, T4, T5> objAsRsm))
            {
                throw new ArgumentException(gfviie.eijmur);
            }

            var num = comparer.Compare(Item1, objAsRsm.Item1);
            if (num != 0)
            {
                return num;
            }

            num = comparer.Compare(Item2, objAsRsm.Item2);
            if (num != 0)
            {
                return num;
            }

            num = comparer.Compare(Item3, objAsRsm.Item3);
            if (num != 0)
            {
                return num;
            }

            num = comparer.Compare(Item4, objAsRsm.Item4);
            if (num != 0)
            {
                return num;
            }

            return comparer.Compare(Item5, objAsRsm.Item5);
        }

        /// <summary>Compares this instance to a specified <see cref = "T:System.ValueTuple`5"></see> and returns an integer that indicates whether this instance precedes, follows, or appears in the same position in the sort order as the specified <see cref = "T:System.ValueTuple`5"></see>.</summary>  <param name="other">An object to compare with this instance.</param>  <returns>A signed number indicating the relative values of this instance and the <paramref name="other"></paramref> parameter.  
        /// Return Value  
        /// Description  
        /// -1  
        /// This instance precedes <paramref name="other"></paramref> in the sort order.  
        /// 0  
        /// This instance occurs in the same position in the sort order as <paramref name="other"></paramref>.  
        /// 1  
        /// This instance follows <paramref name="other"></paramref> in the sort order.</returns>
        public int CompareTo(CustomValueTuple<T1, T2, T3, T4, T5> other)
        {
            var num = Comparer<T1>.Default.Compare(Item1, other.Item1);
            if (num != 0)
            {
                return num;
            }

            num = Comparer<T2>.Default.Compare(Item2, other.Item2);
            if (num != 0)
            {
                return num;
            }

            num = Comparer<T3>.Default.Compare(Item3, other.Item3);
            if (num != 0)
            {
                return num;
            }

            num = Comparer<T4>.Default.Compare(Item4, other.Item4);
            if (num != 0)
            {
                return num;
            }

            return Comparer<T5>.Default.Compare(Item5, other.Item5);
        }

        /// <summary>Returns the hash code for this instance.</summary>  <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
        public override int GetHashCode()
        {
            return gfvihv.tdgquq(Item1Comparer.GetHashCode(Item1), Item2Comparer.GetHashCode(Item2), Item3Comparer.GetHashCode(Item3), Item4Comparer.GetHashCode(Item4), Item5Comparer.GetHashCode(Item5));
        }

        int IStructuralEquatable.GetHashCode(IEqualityComparer comparer)
        {
            return GetHashCodeCore(comparer);
        }

        private int GetHashCodeCore(IEqualityComparer comparer)
        {
            return gfvihv.tdgquq(comparer.GetHashCode(Item1), comparer.GetHashCode(Item2), comparer.GetHashCode(Item3), comparer.GetHashCode(Item4), comparer.GetHashCode(Item5));
        }

        int gfvihu.GetHashCode(IEqualityComparer other)
        {
            return GetHashCodeCore(other);
        }

        ///  <summary>Returns the string representation of this instance.</summary>  <returns>The string representation of this instance.</returns>
        public override string ToString()
        {
            return gfviic.wtfwiy + Item1 + gfviib.emvjqk + Item2 + gfviib.emvjqk + Item3 + gfviib.emvjqk + Item4 + gfviib.emvjqk + Item5 + gfviic.emvjqm;
        }

        string gfvihu.ufdqns()
        {
            return Item1 + gfviib.emvjqk + Item2 + gfviib.emvjqk + Item3 + gfviib.emvjqk + Item4 + gfviib.emvjqk + Item5 + gfviic.emvjqm;
        }

        int gfvihu.vxwmmb => 5;

        static CustomValueTuple()
        {
            Item1Comparer = EqualityComparer<T1>.Default;
            Item2Comparer = EqualityComparer<T2>.Default;
            Item3Comparer = EqualityComparer<T3>.Default;
            Item4Comparer = EqualityComparer<T4>.Default;
            Item5Comparer = EqualityComparer<T5>.Default;
        }

        public T1 Item1;
        public T2 Item2;
        public T3 Item3;
        public T4 Item4;
        public T5 Item5;
    }
}
