/*
 * Exception type with the three standard constructors and no members of its own.
 */
using System;

namespace AlleNo.Extensions
{
    internal class koirki : Exception
    {
        public koirki()
        {
        }

        public koirki(string message) : base(message)
        {
        }

        public koirki(string message, Exception inner) :
            base(message, inner)
        {
        }
    }
}
