/*
 * Base exception that the other extension exception types derive from; it adds only the three
 * standard Exception constructors.
 */
using System;

namespace AlleNo.Extensions
{
    internal class ExtensionException : Exception
    {
        public ExtensionException()
        {
        }

        public ExtensionException(string message)
            : base(message)
        {
        }

        public ExtensionException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
