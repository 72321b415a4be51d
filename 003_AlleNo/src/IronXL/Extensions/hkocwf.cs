/*
 * Exception type derived from hkocup whose two constructors only forward the message and optional
 * inner exception to the base.
 */
using System;

namespace IronXL.Extensions
{
    sealed internal class hkocwf : hkocup
    {
        private string detail;
        private hkocwf cause;

        public hkocwf(string message)
            : base(message)
        {
        }

        public hkocwf(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
