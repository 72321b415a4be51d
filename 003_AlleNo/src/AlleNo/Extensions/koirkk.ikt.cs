/*
 * Exception type with the three standard constructors and no members of its own.
 */
using System;

namespace AlleNo.Extensions
{
    internal class koirkk : Exception
    {
        public koirkk()
        {
        }

        public koirkk(string message) : base(message)
        {
        }

        public koirkk(string message, Exception inner) :
            base(message, inner)
        {
        }
    }
}
