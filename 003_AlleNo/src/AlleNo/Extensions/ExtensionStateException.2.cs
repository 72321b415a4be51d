/*
 * Defines an internal exception deriving directly from System.Exception, with constructors taking
 * nothing, a message, or a message plus an inner exception.
 */
using System;

namespace AlleNo.Extensions
{
    internal class ExtensionStateException : System.Exception
    {
        public ExtensionStateException()
        {
        }

        public ExtensionStateException(string message)
          : base(message)
        {
        }

        public ExtensionStateException(string message, Exception innerException)
          : base(message, innerException)
        {
        }
    }
}
