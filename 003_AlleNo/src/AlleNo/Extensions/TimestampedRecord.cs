/*
 * Abstract qqyrzm subtype that requires a Timestamp, a qqyscd Status and qqysal Details. Its
 * internal constructor limits subclasses to this assembly.
 */
using System;

namespace AlleNo.Extensions
{
    internal abstract class TimestampedRecord : qqyrzm
    {
        public abstract DateTime Timestamp
        {
            get;
        }
        public abstract qqyscd Status
        {
            get;
        }
        public abstract qqysal Details
        {
            get;
        }

        internal TimestampedRecord()
        {
        }
    }
}
