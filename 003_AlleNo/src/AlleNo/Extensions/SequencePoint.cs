/*
 * Ties a source position to an instruction offset and, given an offset, finds the nearest point at
 * or before it by binary search over points ordered by Offset.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal sealed class SequencePoint
    {
        public int Line;

        public int Column;

        public int Offset;

        public string Document;

        public bool IsHidden;

        private static readonly OffsetComparer offsetComparer = new OffsetComparer();

        private class OffsetComparer : IComparer<SequencePoint>
        {
            /// <summary>
            /// Only Offset is compared; Line, Column, Document and IsHidden play no part in
            /// ordering.
            /// </summary>
            int IComparer<SequencePoint>.Compare(SequencePoint left, SequencePoint right)
            {
                int num = left.Offset;
                int num2 = right.Offset;
                if (num <= num2)
                {
                    if (left.Offset == right.Offset)
                    {
                        return maflmq.lhgaqa(1);
                    }
                    return -1;
                }
                return maflmq.lhgaqa(0);
            }
        }

        /// <summary>
        /// points must already be sorted by Offset for BinarySearch to be valid.
        /// </summary>
        public static SequencePoint FindAtOrBefore(SequencePoint[] points, int offset)
        {
            SequencePoint key = new SequencePoint
            {
                Offset = offset
            };
            int index = Array.BinarySearch(points, key, offsetComparer);
            if (index >= maflmq.lhgaqa(1))
            {
                return points[index];
            }
            // ~index gives the position of the first point with a larger Offset; offsets {0, 8,
            // 16} with key 12 give 2.
            index = ~index;
            // When every point lies after the offset, none precedes it, so null is returned.
            if (index == 0)
            {
                return null;
            }
            // Steps back from that position towards the nearest earlier point.
            index -= maflmq.lhgaqa(0);
            return points[index];
        }
    }
}
