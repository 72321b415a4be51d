/*
 * Holds one to three values in fields and takes the count from the length of the items array. It
 * is enumerated through the foreach pattern: GetEnumerator resets the position and returns a copy
 * of the struct, MoveNext advances it, and Current reads the field or array slot at that position.
 */
#pragma warning disable

namespace AlleNo.Extensions;

/// <summary>
/// Value-type substitute for IEnumerable.
/// Up to three values are held inline; longer sequences are backed by an array.
/// </summary>
internal struct ValueList<T>
{
    private static readonly T[] OneSlot;
    private static readonly T[] TwoSlots;
    private static readonly T[] ThreeSlots;

    private readonly T first;
    private readonly T second;
    private readonly T third;
    private readonly T[] items;
    private int position;

    public int Count => items.Length;

    public T Current
    {
        get
        {
            // The unsigned cast turns -1 (before the first MoveNext) into a huge value, so one
            // check covers both that case and a position past the end. For example, with two
            // values, position 2 gives 2 >= 2 and returns default.
            if ((uint)position >= (uint)items.Length)
            {
                return default(T);
            }
            switch (position)
            {
                case 0:
                    return first;
                case 1:
                    return second;
                case 2:
                    return third;
                default:
                    return items[position];
            }
        }
    }

    public ValueList(T item)
    {
        first = item;
        second = default(T);
        third = default(T);
        items = OneSlot;
        position = 0;
    }

    public ValueList(T item1, T item2)
    {
        first = item1;
        second = item2;
        third = default(T);
        items = TwoSlots;
        position = 0;
    }

    public ValueList(T item1, T item2, T item3)
    {
        first = item1;
        second = item2;
        third = item3;
        items = ThreeSlots;
        position = 0;
    }

    public ValueList(params T[] values)
    {
        // Index 0 is read unconditionally, so an empty array throws here. Current serves positions
        // 0 to 2 from the fields and reads the array only from index 3 onward.
        first = values[0];
        second = (values.Length <= 1) ? default(T) : values[1];
        third = (values.Length <= 2) ? default(T) : values[2];
        items = values;
        position = 0;
    }

    public ValueList<T> GetEnumerator()
    {
        position = -1;
        return this;
    }

    public bool MoveNext()
    {
        return ++position < items.Length;
    }

    /// <summary>
    /// Placeholder arrays whose length gives the count of inline values.
    /// </summary>
    static ValueList()
    {
        // These arrays are shared by every one-, two- and three-value instance. Only their lengths
        // are used, because Current never reads positions 0 to 2 from the array.
        OneSlot = new T[1];
        TwoSlots = new T[2];
        ThreeSlots = new T[3];
    }
}
