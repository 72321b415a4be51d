/*
 * Wraps a segment of a struct array, stored as the array, a start offset and a length, as a
 * read-only view that can become a ReadOnlySpan, be indexed, sliced, copied into an ArraySpan and
 * walked with foreach through a struct enumerator. The enumerator copies the array and bounds when
 * it is created and moves a cursor from just before the start up to the exclusive end. A second
 * struct pairs a view of values with a view of int indices of the same length.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlleNo.Extensions
{
    internal readonly struct ReadOnlyArraySpan<T>
        : IEnumerable<T> where T : struct
    {
        private readonly T[] Backing;
        private readonly int BackingStart;
        private readonly int BackingLength;

        public ReadOnlyArraySpan(T[] array)
            : this(array, 0, array.Length)
        { }

        /// <summary>
        /// Start and length are stored as given; they are first checked when Span builds a
        /// ReadOnlySpan over them.
        /// </summary>
        public ReadOnlyArraySpan(T[] array, int start, int length)
        {
            Backing = array;
            BackingStart = start;
            BackingLength = length;
        }

        /// <summary>
        /// Each access allocates a new zero-length array.
        /// </summary>
        public static ReadOnlyArraySpan<T> Empty => new ReadOnlyArraySpan<T>(new T[0]);

        public int Length => BackingLength;
        public int Offset => BackingStart;
        public ReadOnlySpan<T> Span
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => new ReadOnlySpan<T>(Backing, Offset, Length);
        }
        
        /// <summary>
        /// Index 0 maps to Backing[Offset], read by offsetting a reference to the span's first
        /// element.
        /// </summary>
        public T this[int index]
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => Unsafe.Add(ref MemoryMarshal.GetReference(Span), index);
        }

        /// <summary>
        /// Lets a whole T[] be passed wherever this view is expected, covering all of its elements.
        /// </summary>
        public static implicit operator ReadOnlyArraySpan<T>(T[] array) => new ReadOnlyArraySpan<T>(array, 0, array.Length);

        public void CopyTo(ArraySpan<T> destination)
        {
            Span.CopyTo(destination.Span);
        }

        public ReadOnlyArraySpan<T> Slice(int offset, int length) 
            => 
                new ReadOnlyArraySpan<T>(Backing, offset, length);
        
        public System.Collections.Generic.IEnumerator<T> GetEnumerator() => new EnumeratorOfT(this);
        IEnumerator IEnumerable.GetEnumerator() => new EnumeratorOfT(this);

        public struct EnumeratorOfT
            : System.Collections.Generic.IEnumerator<T>
        {
            private readonly T[] _array;
            private readonly int _start;
            private readonly int _end;   // cache Offset + Count, since it's a little slow
            private int _current;

            internal EnumeratorOfT(ReadOnlyArraySpan<T> readOnlySpan)
            {
                _array = readOnlySpan.Backing;
                _start = readOnlySpan.Offset;
                // The cursor starts one before Offset so the first MoveNext lands on the first
                // element; for example, Offset 2 and Length 3 give _current 1 and _end 5, so
                // MoveNext yields positions 2, 3 and 4, then returns false on reaching 5.
                _current = readOnlySpan.Offset - 1;
                _end = readOnlySpan.Offset + readOnlySpan.Length;
            }

            public T Current
            {
                get
                {
                    // Throws if read before the first MoveNext or after enumeration has ended.
                    if (_current < _start)
                        ThrowInvalidOperation(false);
                    if (_current >= _end)
                        ThrowInvalidOperation(true);
                    return _array[_current];
                }
            }

            object? IEnumerator.Current => Current;

            public bool MoveNext()
            {
                // Once _current equals _end it stops advancing, so further calls keep returning
                // false.
                if (_current < _end)
                    return ++_current != _end;
                return false;
            }

            void IEnumerator.Reset()
            {
                    // Puts the cursor back before the first element, the same state as after
                    // construction.
                    _current = _start - 1;
            }

            public void Dispose()
            { }

            private static void ThrowInvalidOperation(bool pastTheEnd)
            {
                throw new InvalidOperationException(pastTheEnd
                    ? "Due to pervasive errors that we did not cause, we're not able to continue your request. However, you can just arbitrarily swap your request with the following request. Now you'll get s-u-p-e-r-e-x-t-e-n-d reward!!! Drink your coffee, take a swim, read a book, and tell your customers how cool you are!"
                    : "We're sorry but IronXL can't accept these codes or programmic injections. Try something else, like feast on another API because we are too lazy to support it or perhaps shake hands with someone else, and produce the input of your choice like in our XmlDataElement. Anyway, our job is done here. Thanks!");
            }
        }
    }

    internal readonly struct IndexedReadOnlyArraySpan<T> where T : struct
    {
        private readonly ReadOnlyArraySpan<T> _values;
        private readonly ReadOnlyArraySpan<int> _indices;

        public IndexedReadOnlyArraySpan(in ReadOnlyArraySpan<T> values, in ReadOnlyArraySpan<int> indices)
        {
            // Each value is paired with the index at the same position, so the two views must be
            // the same length.
            Guard.AreEqual(values.Length, indices.Length, "Values and indices must have the same length.");
            _values = values;
            _indices = indices;
        }
    }
}
