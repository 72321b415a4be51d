using System;

namespace AlleNo.Extensions;

/// <summary>Represents an array of integer values.</summary>
internal sealed class IntArray
{
    /// <summary>The array values.</summary>
    private int[] _values;

    /// <summary>The number of array values.</summary>
    private int _numValues;

    /// <summary>Gets the number of array values.</summary>
    public int NumValues => _numValues;

    /// <summary>Gets the array value at the specified position.</summary>
    /// <param name="index">The array position.</param>
    /// <returns>The array value at the specified position.</returns>
    public int this[int index] => _values[index];

    /// <summary>Initializes a new instance of the <see cref="IntArray" /> class.</summary>
    public IntArray() => _values = new int[16];

    /// <summary>Adds a value to the end of the internal array.</summary>
    /// <param name="value">The value to add to the array.</param>
    /// <returns>The position where the specified value was stored.</returns>
    public int Add(int value)
    {
        // Growth happens only when the buffer is full, and the capacity then doubles: 16 becomes
        // 32, then 64, so adds cost amortized constant time.
        if (_numValues == _values.Length)
        {
            var array = new int[_numValues * 2];
            Array.Copy(_values, 0, array, 0, _numValues);
            _values = array;
        }
        // The count is the next free slot, so values stay packed in add order from position zero.
        _values[_numValues] = value;
        return _numValues++;
    }

    /// <summary>Returns an array containing the added values in the order they were added.</summary>
    /// <returns>An ordered array.</returns>
    public int[] GetOrderedValues()
    {
        // Only the first NumValues slots are copied, so unused capacity past the count never shows
        // up in the result.
        var array = new int[_numValues];
        Array.Copy(_values, 0, array, 0, _numValues);
        return array;
    }
}
