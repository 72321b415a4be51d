using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

#nullable enable
namespace AlleNo.Extensions;

/// <summary>
/// Read-only view over a range of an array; it holds the array reference, so writes made through
/// the array are seen here and nothing is copied.
/// </summary>
internal readonly struct ReadOnlyArraySegment<T> : IEnumerable<T>, IEnumerable where T : struct
{
    private readonly T[] array;

    private readonly int offset;

    private readonly int count;

    #region Constructors

    /// <summary>
    /// Defines an implicit conversion of an array to a <see cref="ReadOnlyArraySegment{T}"/>.
    /// </summary>
    public static implicit operator ReadOnlyArraySegment<T>(T[] array)
    {
        return new ReadOnlyArraySegment<T>(array);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ReadOnlyArraySegment{T}"/> struct that represents an array segment.
    /// </summary>
    /// <param name="array">An array.</param>
    public ReadOnlyArraySegment(T[] array)
        : this(array, 0, array.Length)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ReadOnlyArraySegment{T}"/> struct that represents an array segment.
    /// </summary>
    /// <param name="array">An array.</param>
    /// <param name="offset">The relative index in <paramref name="array"/> of the first element.</param>
    /// <param name="count">The total number of elements in the segment.</param>
    public ReadOnlyArraySegment(T[] array, int offset, int count)
    {
        // No bounds check is made here, so an offset or count outside the array is only found when
        // an element is read.
        this.array = array;
        this.offset = offset;
        this.count = count;
    }

    /// <summary>
    /// Gets the empty <see cref="ReadOnlyArraySegment{T}"/>.
    /// </summary>
    /// <returns>
    /// An empty <see cref="ReadOnlyArraySegment{T}"/> object.
    /// </returns>
    public static ReadOnlyArraySegment<T> Empty
    {
        get
        {
            // Allocates a new zero-length array on every access, so two Empty values never share
            // an array.
            return new ReadOnlyArraySegment<T>(new T[0]);
        }
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the offset in the array.
    /// </summary>
    /// <value>
    /// The offset in the array
    /// </value>
    public int Offset
    {
        get
        {
            return this.offset;
        }
    }

    /// <summary>
    /// Gets the number of items in the <see cref="ReadOnlyArraySegment{T}"/>.
    /// </summary>
    /// <value>
    /// The number of items in the <see cref="ReadOnlyArraySegment{T}"/>.
    /// </value>
    public int Count
    {
        get
        {
            return this.count;
        }
    }

    /// <summary>
    /// Covers the same array, offset and count as this view, so it reflects the same elements.
    /// </summary>
    public qqyrst<T> AsSpan
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get
        {
            return new qqyrst<T>(this.array, this.Offset, this.Count);
        }
    }

    /// <summary>
    /// Gets the <see cref="ReadOnlyArraySegment{T}"/> item at the specified index.
    /// </summary>
    /// <value>
    /// The item at the specified index.
    /// </value>
    public T this[int index]
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get
        {
            // The index is added to the start reference with no range check, so any index outside
            // 0 to Count - 1 reads outside the view.
            return qqyrve.Add<T>(ref qqyrtf.kbgley<T>(this.AsSpan), index);
        }
    }

    #endregion

    /// <summary>
    /// Executes the <paramref name="action"/> for each element.
    /// </summary>
    /// <param name="action">The <c>Action</c> to execute.</param>
    public void ForEach(qqyqvg<T> action)
    {
        this.AsSpan.ttnrvp(action.ywtbti);
    }

    /// <summary>
    /// Forms a segment of the underlying array starting at <paramref name="index"/> with <paramref name="count"/> elements.
    /// </summary>
    public ReadOnlyArraySegment<T> Slice(int index, int count)
    {
        // The index is taken against the whole underlying array, not relative to this view's
        // Offset, and the result is neither bounded by this view nor checked.
        return new ReadOnlyArraySegment<T>(this.array, index, count);
    }

    public IEnumerator<T> GetEnumerator()
    {
        return new Enumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return new Enumerator(this);
    }

    /// <summary>
    /// A mutable struct enumerator; a copy of it keeps its own position independently of the
    /// original.
    /// </summary>
    public struct Enumerator : IEnumerator<T>, IEnumerator, IDisposable
    {
        private readonly T[]? array;

        private readonly int start;

        private readonly int end;

        private int index;

        internal Enumerator(ReadOnlyArraySegment<T> source)
        {
            this.array = source.array;
            this.start = source.Offset;
            this.end = source.Offset + source.Count;
            // Starts one before the first element so the first MoveNext lands on Offset; for
            // Offset 3 and Count 2, index goes 2, 3, 4, and Current is valid at 3 and 4.
            this.index = source.Offset - 1;
        }

        public T Current
        {
            get
            {
                if (this.index < this.start)
                {
                    ThrowEnumerationNotStarted();
                }

                if (this.index >= this.end)
                {
                    ThrowEnumerationEnded();
                }

                return this.array![this.index];
            }
        }

        object? IEnumerator.Current
        {
            get
            {
                return this.Current;
            }
        }

        public bool MoveNext()
        {
            // Once past the end, index stays at end, so further calls keep returning false without
            // moving further.
            if (this.index >= this.end)
            {
                return false;
            }

            this.index++;
            return this.index < this.end;
        }

        /// <summary>
        /// Puts the enumerator back to its starting state, one before Offset, so it can be
        /// enumerated again.
        /// </summary>
        void IEnumerator.Reset()
        {
            this.index = this.start - 1;
        }

        public void Dispose()
        {
        }

        private static void ThrowEnumerationNotStarted()
        {
            throw new InvalidOperationException(qqytdy.bvtfwe(946637));
        }

        private static void ThrowEnumerationEnded()
        {
            throw new InvalidOperationException(qqytdy.bvtfwe(946745));
        }
    }
}

internal readonly struct ArraySegmentPair<T> where T : struct
{
    #region Constructors

    private readonly ReadOnlyArraySegment<T> first;

    private readonly ReadOnlyArraySegment<int> second;

    /// <summary>
    /// Initializes a new instance of the <see cref="ArraySegmentPair{T}"/> struct from two segments of equal length.
    /// </summary>
    /// <param name="source0">The first segment.</param>
    /// <param name="source1">The second segment.</param>
    public ArraySegmentPair(in ReadOnlyArraySegment<T> source0, in ReadOnlyArraySegment<int> source1)
    {
        // Both segments must have the same Count, checked here before either is stored.
        qqyqvd.jxxlfv(source0.Count, source1.Count, qqytdy.bvtfwe(946695));
        this.first = source0;
        this.second = source1;
    }

    #endregion
}
