/*
 * Groups TextSegment objects under a position and a length, and exposes the segments as a
 * read-only view. Only a null list is rejected. Null elements, negative numbers and an empty list
 * are all accepted.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;

namespace IronXL.Extensions
{
    internal sealed class TextSegmentGroup
    {
        private int length;
        private IList<TextSegment> segments;
        private int position;
        public TextSegmentGroup(int position, int length, IList<TextSegment> segments)
        {
            if (segments == null)
            {
                throw new ArgumentNullException(hkocxb.eudxrw("", 61623));
            }

            // Position and Length are stored as passed and are not derived from the segments. For
            // example, position 10 and length 5 stay that way even if the segments hold 40
            // characters or none at all.
            Position = position;
            Length = length;
            // The wrapper shares the caller's list, so later changes to that list show through
            // Segments.
            Segments = new ReadOnlyCollection<TextSegment>(segments);
        }
        public int Length
        {
            get
            {
                return length;
            }
            private set
            {
                length = value;
            }
        }
        public IList<TextSegment> Segments
        {
            get
            {
                return segments;
            }
            private set
            {
                segments = value;
            }
        }
        public int Position
        {
            get
            {
                return position;
            }
            private set
            {
                position = value;
            }
        }
    }
}
