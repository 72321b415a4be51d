/*
 * Searches and compares text inside a CharSegment by working on its underlying array and
 * translating between segment-relative and array-absolute positions.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class CharSegmentExtensions
    {
        public static int IndexOf(this CharSegment segment, char value, int start, int count)
        {
            // start is relative to the segment, so Offset is added before searching the array;
            // with Offset 4 and start 2 the search begins at index 6, and a hit at 9 is returned
            // as 5.
            int index = Array.IndexOf<char>(segment.Array, value, segment.Offset + start, count);
            // A miss stays -1 instead of being shifted by Offset.
            if (index == -1)
            {
                return -1;
            }
            return index - segment.Offset;
        }

        public static bool StartsWith(this CharSegment segment, string value)
        {
            // A value longer than the segment cannot match, so the character loop is skipped.
            if (value.Length > segment.Count)
            {
                return maflmq.lhgaqa(1) != 0;
            }
            char[] chars = segment.Array;
            for (int i = maflmq.lhgaqa(1); i < value.Length; i += maflmq.lhgaqa(0))
            {
                // Compares value against the characters that follow the segment's Offset.
                if (value[i] != chars[i + segment.Offset])
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }
            return maflmq.lhgaqa(0) != 0;
        }

        public static bool EndsWith(this CharSegment segment, string value)
        {
            if (value.Length > segment.Count)
            {
                return maflmq.lhgaqa(1) != 0;
            }
            char[] chars = segment.Array;
            // Aligns value with the segment's last characters: with Offset 2, Count 10 and a
            // three-character value, start is 9, covering array indexes 9 to 11.
            int start = segment.Offset + segment.Count - value.Length;
            for (int i = maflmq.lhgaqa(1); i < value.Length; i += maflmq.lhgaqa(0))
            {
                if (value[i] != chars[i + start])
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }
            return maflmq.lhgaqa(0) != 0;
        }
    }
}
