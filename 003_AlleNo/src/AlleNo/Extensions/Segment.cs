/*
 * Mutable value pair of an Int32 offset and an Int32 length.
 */
using System;

namespace AlleNo.Extensions
{
    internal struct Segment
    {
        public Int32 Offset;

        public Int32 Length;
    }
}
