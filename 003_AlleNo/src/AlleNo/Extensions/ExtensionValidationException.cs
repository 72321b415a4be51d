/*
 * Sealed ExtensionException subtype; being sealed, it cannot be derived further, and it has no
 * parameterless constructor.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed class ExtensionValidationException : ExtensionException
    {
        public ExtensionValidationException(string message) : base(message)
        {
        }

        public ExtensionValidationException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
