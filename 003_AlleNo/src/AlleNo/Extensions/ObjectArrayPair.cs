/*
 * Holds two object arrays side by side in readonly fields, set once through the constructor.
 */
using System.ComponentModel;

namespace AlleNo.Extensions
{
  [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
  internal sealed class ObjectArrayPair
  {
    public readonly object[] First;
    public readonly object[] Second;

    public ObjectArrayPair(object[] first, object[] second)
    {
      this.First = first;
      this.Second = second;
    }
  }
}
