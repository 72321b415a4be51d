/*
 * Collects value-type items in a growable array and returns ArraySlice views over it; growth goes
 * through EnsureCapacity, and slices taken earlier keep pointing at the old array once growth
 * replaces it.
 */
using System;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal struct ArrayBuilder<T>
        where T : struct
    {
        private const int DefaultCapacity = 4;
        private const int MaxCapacity = 2146435071;

        private T[] buffer;
        private int count;

        /// <summary>
        /// Allocates exactly length elements and counts them all as used, so the next Add appends
        /// at index length and grows the array.
        /// </summary>
        public ArrayBuilder(int length)
        {
            this = default;

            qqyqvd.jxxlfv(length, 0, "length");

            buffer = new T[length];

            count = length;
        }

        /// <summary>
        /// Returns a reference straight into buffer, so index is checked against the array length
        /// rather than against Count.
        /// </summary>
        public ref T this[int index] { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => ref buffer[index]; }

        public int Count
        {
            get => count;
            set
            {
                EnsureCapacity(value);
                count = value;
            }
        }

        public void Add(T item)
        {
            var num = count;

            Count = num + 1;
            buffer[num] = item;
        }

        /// <summary>
        /// Reserves length items past the current end and returns them as one slice, passing its
        /// span to kjjyxa first when clear is true.
        /// </summary>
        public ArraySlice<T> Add(int length, bool clear = true)
        {
            var start = count;

            Count += length;

            var ofs = Slice(start, Count - start);
            if (clear) ofs.Span.kjjyxa();

            return ofs;
        }

        /// <summary>
        /// The backing array and its old contents are kept and reused by later Adds.
        /// </summary>
        public void Clear() => count = 0;
        private void EnsureCapacity(int min)
        {
            var array = buffer;
            int capacity = array is null ? 0 : array.Length;

            if (capacity < min)
            {
                // Example: capacity 4 and min 5 gives 8, a null buffer gives 4, and capacity 4
                // against min 20 falls back to 20; only the first count items are copied across.
                uint num = (uint)(capacity == 0 ? DefaultCapacity : capacity * 2);
                if (num > MaxCapacity) { num = MaxCapacity; }
                if ((long)num < min) { num = (uint)min; }
                T[] array2 = new T[(int)num];
                if (count > 0)
                {
                    Array.Copy(buffer, array2, count);
                }
                buffer = array2;
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)] public ArraySlice<T> ToSlice() => ToSlice(Count);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] public ArraySlice<T> ToSlice(int length) => new ArraySlice<T>(buffer, 0, length);
        [MethodImpl(MethodImplOptions.AggressiveInlining)] public ArraySlice<T> Slice(int start, int length) => new ArraySlice<T>(buffer, start, length);
    }
}
