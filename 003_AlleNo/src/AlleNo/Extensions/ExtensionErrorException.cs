/*
 * Defines an internal exception deriving from jpjchn that passes a message, and optionally an
 * inner exception, to its base constructors.
 */
using System;

namespace AlleNo.Extensions
{
    internal class ExtensionErrorException : jpjchn
    {
#nullable disable
        public ExtensionErrorException(string message)
          : base(message)
        {
        }

        public ExtensionErrorException(string message, Exception innerException)
          : base(message, innerException)
        {
        }
    }
}
