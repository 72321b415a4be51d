/*
 * Wraps an array in a read-only collection view without adding any members of its own.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace AlleNo.Extensions
{
  internal sealed class ReadOnlyArrayCollection<T> : ReadOnlyCollection<T>
  {
    public ReadOnlyArrayCollection(T[] array)
      : base(array)
    {
    }
  }
}
