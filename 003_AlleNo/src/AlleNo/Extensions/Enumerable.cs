/*
 * Shorthand for building a ReadOnlySpan<T> from one, two, three or any number of values; each
 * overload passes its arguments to a ReadOnlySpan<T> constructor and is marked for aggressive
 * inlining.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

#nullable enable

namespace AlleNo.Extensions
{
    internal static class Enumerable
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ReadOnlySpan<T> Create<T>(T item1) =>
            new ReadOnlySpan<T>(item1);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ReadOnlySpan<T> Create<T>(T item1, T item2) =>
            new ReadOnlySpan<T>(item1, item2);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ReadOnlySpan<T> Create<T>(T item1, T item2, T item3) =>
            new ReadOnlySpan<T>(item1, item2, item3);

        /// <summary>
        /// Takes a params array, so calls with more than three items bind here.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ReadOnlySpan<T> Create<T>(params T[] items) =>
            new ReadOnlySpan<T>(items);
    }
}
