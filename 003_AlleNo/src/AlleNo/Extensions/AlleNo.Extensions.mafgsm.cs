/*
 * Sealed subtype of ExtensionException, so catching the base also catches it; it has no
 * parameterless constructor.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed class ExtensionStateException : ExtensionException
    {
        public ExtensionStateException(string message) : base(message)
        {
        }

        public ExtensionStateException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
