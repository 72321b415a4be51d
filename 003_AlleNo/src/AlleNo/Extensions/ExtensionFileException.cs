/*
 * Sealed subtype of ExtensionException; a handler catching ExtensionException or Exception also
 * receives it.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed class ExtensionFileException : ExtensionException
    {
        public ExtensionFileException(string message) : base(message)
        {
        }

        public ExtensionFileException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
