/*
 * Holds three integers as one value with equality over all three. It can serve as a dictionary key
 * or hash set entry.
 */
using System;

#nullable enable

namespace IronXL.Extensions
{
  internal struct IntTriple : IEquatable<IntTriple>
  {
    private readonly int first;
    private readonly int second;
    private readonly int third;

    public static bool operator !=(IntTriple left, IntTriple right) => !left.Equals(right);

    public static bool operator ==(IntTriple left, IntTriple right) => left.Equals(right);

    public bool Equals(IntTriple other)
    {
      // All three fields must match; Third is checked first, then Second, then First.
      if (Third != other.Third)
        return false;
      if (Second != other.Second)
        return false;
      return First == other.First;
    }

    public override bool Equals(object obj)
    {
      return obj is IntTriple && Equals((IntTriple) obj);
    }

    /// <summary>
    /// Folds Third, then Second, then First, multiplying by 397 between XORs so that the field
    /// order changes the hash.
    /// </summary>
    public override int GetHashCode() => (Third * 397 ^ Second) * 397 ^ First;

    public int First => first;

    public int Second => second;

    public int Third => third;
  }
}
