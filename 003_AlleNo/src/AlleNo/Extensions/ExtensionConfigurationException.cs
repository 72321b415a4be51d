/*
 * Sealed subtype of ExtensionException whose constructors pass straight through to the base,
 * adding no state of its own.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed class ExtensionConfigurationException : ExtensionException
    {
        public ExtensionConfigurationException(string message)
            : base(message)
        {
        }

        public ExtensionConfigurationException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
