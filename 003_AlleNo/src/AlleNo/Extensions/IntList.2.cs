/*
 * Growable int list: Add appends and returns the slot index it used, and ToArray copies out
 * exactly Count items.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed class IntList
    {
        private int[] items;

        private int count;

        public int Count => count;

        public int this[int index] => items[index];

        public IntList()
        {
            items = new int[16];
        }

        public int Add(int value)
        {
            if (count == items.Length)
            {
                // A full buffer doubles before the write, e.g. from 16 to 32 slots.
                int[] array = new int[count * 2];
                Array.Copy(items, 0, array, 0, count);
                items = array;
            }

            items[count] = value;
            // Returns the new item's index, then advances count.
            return count++;
        }

        public int[] ToArray()
        {
            int[] array = new int[count];
            Array.Copy(items, 0, array, 0, count);
            return array;
        }
    }
}
