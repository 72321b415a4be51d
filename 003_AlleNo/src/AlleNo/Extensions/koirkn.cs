/*
 * Subclass of koirkj with no parameterless constructor, so every instance carries a message.
 */
using System;

namespace AlleNo.Extensions
{
    internal class koirkn : koirkj
    {
        public koirkn(string message) : base(message)
        {
        }

        public koirkn(string message, Exception inner) :
            base(message, inner)
        {
        }
    }
}
