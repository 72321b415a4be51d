/*
 * Holds hkobay entries for a contiguous inclusive range of positions from firstIndex to lastIndex.
 * Construction checks that first is non-negative and that last is not below first. Lookups by
 * position go through niwhbh, which range-checks the position and offsets into the array, and the
 * name and evaluation helpers delegate to the selected entry.
 */
using System;
using System.Text;

namespace IronXL.Extensions
{
    internal sealed class hkobaw : hkobag
    {
        private int firstIndex;

        private int lastIndex;

        private hkobay[] entries;

        public hkobaw(int first, int last, hkobay[] items)
        {
            if (first < 0)
            {
                throw new ArgumentException("First row must be at least 0, got " + first.ToString());
            }
            if (last < first)
            {
                throw new ArgumentException("Last row must not be less than first row, got " + last.ToString() + " and " + first.ToString());
            }
            firstIndex = first;
            lastIndex = last;
            entries = items;
        }

        public hkobay niwhbh(int position)
        {
            if (position < firstIndex || position > lastIndex)
            {
                throw new ArgumentException("Specified position is not in range, got " + position.ToString() + " not in " + firstIndex.ToString() + " - " + lastIndex.ToString());
            }
            // The array slot is position minus firstIndex: with first 2 and last 4, position 3
            // reads entries[1].
            return entries[position - firstIndex];
        }

        public int qyahwm => firstIndex;

        public int qyahwn => lastIndex;

        public string niwhbi(int position)
        {
            return niwhbh(position).pvviyb;
        }

        public string npxtlq
        {
            get
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append(niwhbi(firstIndex));
                // A one-position range gives just that name; otherwise the first and last names
                // are joined by a separator character.
                if (firstIndex != lastIndex)
                {
                    stringBuilder.Append((char)hkocwy.eudxrm(118));
                    stringBuilder.Append(niwhbi(lastIndex));
                }
                return stringBuilder.ToString();
            }
        }

        public hkobmz niwhbj(int position, int column, int row)
        {
            return niwhbh(position).lgoxen(column, row);
        }
    }
}
