/*
 * Defines an internal sealed exception with the usual three constructors, each forwarding to
 * Exception. Its serialization constructor calls the base and then throws
 * PlatformNotSupportedException.
 */
using System;

namespace IronXL.Extensions
{
    internal sealed class ExtensionsException : Exception
    {
        public ExtensionsException() : base() { }
        public ExtensionsException(string message) : base(message) { }
        public ExtensionsException(string message, Exception innerException) : base(message, innerException) { }
        protected ExtensionsException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { throw new System.PlatformNotSupportedException(); }
    }
}
