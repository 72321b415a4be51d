/*
 * Lets foreach walk a small sequence: the first three items sit in fields, while the array gives
 * the length and any later items.
 */
using System;
using System.Runtime.CompilerServices;

#nullable enable

namespace AlleNo.Extensions
{
    internal struct ReadOnlySpan<T>
    {
        private static readonly T[] _oneItem = new T[1];

        private static readonly T[] _twoItems = new T[2];

        private static readonly T[] _threeItems = new T[3];

        private readonly T _item1;

        private readonly T _item2;

        private readonly T _item3;

        private readonly T[] _items;

        private int _index;

        public int Length => this._items.Length;

        /// <summary>
        /// The unsigned cast catches index -1 and past-end alike, returning default.
        /// </summary>
        public T Current => (uint)this._index < (uint)this._items.Length
            ? this._index switch
            {
                0 => this._item1,
                1 => this._item2,
                2 => this._item3,
                _ => this._items[this._index]
            }
            : default!;

        public ReadOnlySpan(T item1, T item2) : this()
        {
            this._item1 = item1;
            this._item2 = item2;
            // This shared array only supplies Length 2; indexes 0 and 1 read the fields.
            this._items = _twoItems;
        }

        public ReadOnlySpan(params T[] items) : this()
        {
            this._item1 = items.Length > 0 ? items[0] : default!;
            this._item2 = items.Length > 1 ? items[1] : default!;
            this._item3 = items.Length > 2 ? items[2] : default!;
            this._items = items;
        }

        public ReadOnlySpan<T> GetEnumerator()
        {
            this._index = -1;
            // Returns a copy of the struct, so each foreach keeps its own position, starting from
            // -1.
            return this;
        }

        /// <summary>
        /// With Length 0, the first call already returns false.
        /// </summary>
        public bool MoveNext() => ++this._index < this._items.Length;
    }
}
