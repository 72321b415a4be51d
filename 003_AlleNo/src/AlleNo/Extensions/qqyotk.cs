/*
 * Array helpers: a shared empty array, and a copy of a sequence into a new array whose length the
 * caller gives up front.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace AlleNo.Extensions
{
    internal static class qqyotk
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TElement[] Empty<TElement>()
        {
            return Array.Empty<TElement>();
        }
        /// <summary>
        /// count must equal the sequence length: an extra element throws IndexOutOfRangeException
        /// at the write, and fewer leave trailing slots at default(TSource).
        /// </summary>
        public static TSource[] ToArray<TSource>(IEnumerable<TSource> source, int count)
        {
            TSource[] array = new TSource[count];
            TSource[] result = array;
            int num = 0;
            IEnumerator<TSource> enumerator = source.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    var current = enumerator.Current;
                    result[num++] = current;
                }
            }
            finally
            {
                // Disposing in finally releases the enumerator even when a write throws.
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }
            return result;
        }
    }
}
