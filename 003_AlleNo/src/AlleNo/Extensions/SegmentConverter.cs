/*
 * Base for converters that move qqyoha items into byte-array slots, reporting completion through a
 * flag only subclasses can write.
 */
using System;

namespace AlleNo.Extensions
{
    abstract class SegmentConverter
    {
        protected bool completed;

        public bool IsCompleted()
        {
            return this.completed;
        }

        public abstract void Reset();

        /// <summary>
        /// Both indices are ref, so an implementation can advance them for the caller.
        /// </summary>
        public abstract void Convert(qqyoha[] source, ref int sourceIndex, int sourceCount, byte[][] destination, ref int destinationIndex, int destinationCount);
    }
}
