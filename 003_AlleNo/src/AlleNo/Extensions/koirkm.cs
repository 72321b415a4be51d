/*
 * Subclass of koirkj with no parameterless constructor, so every instance carries a message.
 */
using System;

namespace AlleNo.Extensions
{
    internal class koirkm : koirkj
    {
        public koirkm(string message) : base(message)
        {
        }

        public koirkm(string message, Exception inner) :
            base(message, inner)
        {
        }
    }
}
