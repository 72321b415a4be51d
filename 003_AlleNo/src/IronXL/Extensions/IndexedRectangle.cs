/*
 * Pairs a float rectangle with an optional integer index and gives it value equality. The index is
 * stored plus one, so the default value, exposed as Empty, reports HasIndex false and Index -1.
 * Two values are equal only when both Index and Bounds match.
 */
using System;
using System.Drawing;

#nullable enable

namespace IronXL.Extensions
{
  internal struct IndexedRectangle : IEquatable<IndexedRectangle>
  {
    public static readonly IndexedRectangle Empty = default;
    private readonly int indexPlusOne;
    private readonly RectangleF bounds;

    public IndexedRectangle(int index, RectangleF bounds)
    {
      // Index 0 is stored as 1, which leaves the stored value 0 free to mean "no index".
      indexPlusOne = index + 1;
      this.bounds = bounds;
    }

    public static bool operator !=(IndexedRectangle left, IndexedRectangle right) => !left.Equals(right);

    public static bool operator ==(IndexedRectangle left, IndexedRectangle right) => left.Equals(right);

    public bool Equals(IndexedRectangle other)
    {
      if (Index == other.Index)
        return Bounds == other.Bounds;
      return false;
    }

    public override bool Equals(object obj)
    {
      return obj is IndexedRectangle && Equals((IndexedRectangle) obj);
    }

    /// <summary>
    /// Multiplying by 397 before the XOR makes the index and the bounds hash land on different
    /// bits.
    /// </summary>
    public override int GetHashCode() => Index * 397 ^ Bounds.GetHashCode();

    public RectangleF Bounds => bounds;

    public bool HasIndex => indexPlusOne != 0;

    public int Index => indexPlusOne - 1;
  }
}
