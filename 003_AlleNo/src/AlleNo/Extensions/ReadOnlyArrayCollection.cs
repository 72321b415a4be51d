using System.Collections.ObjectModel;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Provides a read-only collection over an array of elements.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal sealed class ReadOnlyArrayCollection<T> : ReadOnlyCollection<T>
    {
        /// <summary>
        /// Wraps the array without copying it, so later writes to it show through.
        /// </summary>
        public ReadOnlyArrayCollection(T[] elements) : base(elements) { }
    }
}
