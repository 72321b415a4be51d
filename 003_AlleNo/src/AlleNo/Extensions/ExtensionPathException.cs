/*
 * Sealed subtype of ExtensionException with message-only and message-plus-inner constructors, both
 * forwarded unchanged to the base.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed class ExtensionPathException : ExtensionException
    {
        public ExtensionPathException(string message) : base(message)
        {
        }

        public ExtensionPathException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
