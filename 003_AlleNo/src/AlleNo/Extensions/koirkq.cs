/*
 * Subclass of koirkj with no parameterless constructor, so every instance carries a message.
 */
using System;

namespace AlleNo.Extensions
{
    internal class koirkq : koirkj
    {
        public koirkq(string message) : base(message)
        {
        }

        public koirkq(string message, Exception inner) :
            base(message, inner)
        {
        }
    }
}
