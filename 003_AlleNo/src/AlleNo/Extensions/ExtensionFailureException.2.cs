/*
 * Defines an internal exception deriving from jpjchn, built from a message alone or from a message
 * that wraps an inner exception.
 */
using System;

namespace AlleNo.Extensions
{
    internal class ExtensionFailureException : jpjchn
    {
#nullable disable
        public ExtensionFailureException(string message)
          : base(message)
        {
        }

        public ExtensionFailureException(string message, Exception innerException)
          : base(message, innerException)
        {
        }
    }
}
