using System;
using System.Collections;
using System.Collections.Generic;
namespace AlleNo.Extensions
{
    /// <summary>Provides an indexable, read-only view of the values of an enumeration value provider.</summary>
    /// <typeparam name="T">The type of the enumeration.</typeparam>
    internal sealed class qqyotj<T, TIn, TOut> : IReadOnlyList<object>, IEnumerable<object>, IEnumerable, IReadOnlyCollection<object> where T : struct, Enum where TIn : struct, IEquatable<TIn>, IConvertible, IComparable<TIn> where TOut : struct, qqyotn<TIn>
    {
        /// <summary>
        /// Every access reads through the provider, so the view reflects its current contents and
        /// copies nothing.
        /// </summary>
        private readonly qqyoti<T, TIn, TOut> _provider;
        /// <summary>Gets the element at the specified index.</summary>
        /// <param name="index">The zero-based index of the element to get.</param>
        /// <returns>The element at the specified index.</returns>
        public object this[int index] => _provider[index];
        /// <summary>Gets the number of elements in the collection.</summary>
        /// <returns>The number of elements in the collection.</returns>
        public int Count => _provider.Count;
        /// <summary>Initializes a new instance of the collection.</summary>
        /// <param name="provider">The value provider.</param>
        public qqyotj(qqyoti<T, TIn, TOut> provider)
        {
            _provider = provider;
        }
        /// <summary>Gets an enumerator for the collection.</summary>
        /// <returns>An enumerator for the collection.</returns>
        public IEnumerator<object> GetEnumerator()
        {
            // Disposal sits in finally, so it also runs when a caller stops iterating early and
            // disposes this iterator.
            var enumerator = _provider.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    var enumValue = enumerator.Current;
                    // Yielding as object boxes each value once per pass.
                    yield return enumValue;
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        /// <summary>
        /// Non-generic callers get the same iterator.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
