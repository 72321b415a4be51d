/*
 * InvalidOperationException subtype that only passes its message to the base constructor.
 */
using System;

namespace IronXL.Extensions
{
    sealed internal class hkocwg : InvalidOperationException
    {
        public hkocwg(string message)
            : base(message)
        {
        }
    }
}
