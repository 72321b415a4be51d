/*
 * Provides an immutable key made of two non-null strings; two keys are equal when both parts match
 * position by position, and the hash combines maffpo.kxbqrr of each part with XOR.
 */
using System;
namespace AlleNo.Extensions {
    internal struct StringPairKey : IEquatable<StringPairKey> {
        public readonly string First;
        public readonly string Second;
        public StringPairKey(string first, string second) {
            // Rejecting nulls here keeps both parts set for any key built through this
            // constructor.
            if (first == null) {
                throw new ArgumentNullException(maffyx.tirrdy(maflmp.lhgapx(67304), maflmq.lhgaqa(1548)));
            }
            if (second == null) {
                throw new ArgumentNullException(maffyx.tirrdy(maflmp.lhgapx(67293), maflmq.lhgaqa(1549)));
            }
            First = first;
            Second = second;
        }
        public bool Equals(StringPairKey other) {
            if (string.Equals(First, other.First) && string.Equals(Second, other.Second)) {
                return true;
            }
            return false;
        }
        public override int GetHashCode() {
            // XOR gives ("a","b") and ("b","a") the same hash, but Equals still tells them apart
            // because it compares parts by position.
            return maffpo.kxbqrr(First) ^ maffpo.kxbqrr(Second);
        }
    }
}
