/*
 * Exception type with the three standard constructors and no members of its own.
 */
using System;

namespace AlleNo.Extensions
{
    internal class koirks : Exception
    {
        public koirks()
        {
        }

        public koirks(string message) : base(message)
        {
        }

        public koirks(string message, Exception inner) :
            base(message, inner)
        {
        }
    }
}
