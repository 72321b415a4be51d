/*
 * An immutable pair of two values with value equality, usable as a composite dictionary key
 * because equal pairs also hash alike.
 */
using System;
namespace IronXL.Extensions
{
    internal struct yexogu<T1, T2> : IEquatable<yexogu<T1, T2>>
    {
        private readonly T1 first;
        private readonly T2 second;
        public yexogu(T1 first, T2 second)
        {
            this.first = first;
            this.second = second;
        }
        public bool Equals(yexogu<T1, T2> other)
        {
            // object.Equals counts two nulls as equal and null against non-null as unequal, so
            // pairs with null parts still compare without throwing.
            return object.Equals(this.first, other.first) && object.Equals(this.second, other.second);
        }
        public override bool Equals(object obj)
        {
            return obj is yexogu<T1, T2> && this.Equals((yexogu<T1, T2>)obj);
        }
        public override int GetHashCode()
        {
            int firstHash;
            if (this.first != null)
            {
                T1 value = this.first;
                firstHash = value.GetHashCode();
            }
            else
            {
                firstHash = 0;
            }
            int secondHash;
            if (this.second != null)
            {
                T2 value = this.second;
                secondHash = value.GetHashCode();
            }
            else
            {
                secondHash = 0;
            }
            // Null parts hash as 0 and the two hashes are added, so (a, b) and (b, a) of one type
            // hash alike while Equals still tells them apart. The addition wraps on overflow in
            // the default unchecked context.
            return firstHash + secondHash;
        }
    }
}
