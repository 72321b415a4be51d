/*
 * Subclass of koirkj with no parameterless constructor, so every instance carries a message.
 */
using System;

namespace AlleNo.Extensions
{
    internal class koirko : koirkj
    {
        public koirko(string message) : base(message)
        {
        }

        public koirko(string message, Exception inner) :
            base(message, inner)
        {
        }
    }
}
