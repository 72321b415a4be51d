/*
 * A value-type view of a start and length window over an array, offering qqyrsu spans, ref
 * indexing, copying, filling, sub-slicing and a struct enumerator. Slices hold the array by
 * reference, so a write through one slice shows through every other slice over the same array.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Представляет фрагмент массива.
    /// </summary>
    internal partial struct ArraySlice<T> : IEnumerable<T> where T : struct
    {
        private readonly T[] array;
        private readonly int start;
        private readonly int length;

        public ArraySlice(T[] array) : this(array, 0, array.Length) { }

        /// <summary>
        /// Each access allocates a new zero-length array.
        /// </summary>
        public static ArraySlice<T> Empty => new ArraySlice<T>(new T[0]);
        public int Start => start;
        public int Length => length;
        public qqyrsu<T> Span { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new qqyrsu<T>(array, Start, Length); }

        /// <summary>
        /// Offsets by index from the reference that kbglex gives for Span, so callers can assign
        /// elements in place.
        /// </summary>
        public ref T this[int index] { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => ref qqyrve.Add(ref Span.kbglex(), index); }

        public static implicit operator qqyqwb<T>(ArraySlice<T> slice) => new qqyqwb<T>(slice.array, slice.Start, slice.Length);
        /// <summary>
        /// Wraps the whole array, so a T[] can be passed wherever a slice is expected.
        /// </summary>
        public static implicit operator ArraySlice<T>(T[] array) => new ArraySlice<T>(array, 0, array.Length);

        public void CopyTo(ArraySlice<T> destination) => Span.kjjyxc(destination.Span);
        public void Fill(T value) => Span.kjjyxb(value);
        public ArraySlice<T> Slice(int start, int length) => new ArraySlice<T>(array, start, length);

        public IEnumerator<T> GetEnumerator() => new Enumerator(this);
        IEnumerator IEnumerable.GetEnumerator() => new Enumerator(this);

        public struct Enumerator : IEnumerator<T>
        {
            private readonly T[] array;
            private readonly int start;
            private readonly int end;
            private int index;

            /// <summary>
            /// index starts one before Start, so Current throws until the first MoveNext; for
            /// example, Start 2 and Length 3 give index 1 and end 5.
            /// </summary>
            internal Enumerator(ArraySlice<T> slice)
            {
                array = slice.array;
                start = slice.Start;
                index = slice.Start - 1;
                end = slice.Start + slice.Length;
            }

            public T Current
            {
                get
                {
                    if (index < start) ThrowNotStarted();
                    if (index >= end) ThrowEnded();
                    return array[index];
                }
            }

            object IEnumerator.Current { get => Current; }

            /// <summary>
            /// With the example above, the first three calls move to indexes 2, 3 and 4; the fourth
            /// moves to 5 and returns false, and later calls return false without moving further.
            /// An empty slice returns false on the first call.
            /// </summary>
            public bool MoveNext()
            {
                if (index >= end) return false;
                index++;
                return index < end;
            }

            /// <summary>
            /// Puts the position back before the first element, so enumeration can run again over
            /// the same window.
            /// </summary>
            void IEnumerator.Reset() => index = start - 1;
            public void Dispose() { }

            private static void ThrowNotStarted() => throw new InvalidOperationException("Перечисление ещё не начато.");
            private static void ThrowEnded() => throw new InvalidOperationException("Перечисление уже завершено.");
        }
    }
}
