/*
 * Subclass of koirkj with no parameterless constructor, so every instance carries a message.
 */
using System;

namespace AlleNo.Extensions
{
    internal class koirkl : koirkj
    {
        public koirkl(string message) : base(message)
        {
        }

        public koirkl(string message, Exception inner) :
            base(message, inner)
        {
        }
    }
}
