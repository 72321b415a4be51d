using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Raised when an operation meets a wrong state.
    /// </summary>
    internal sealed class ExtensionStateException : Exception
    {
        public ExtensionStateException(string message) : base(message)
        {
        }
    }
}
