using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Raised for malformed input text.
    /// </summary>
    internal sealed class ExtensionFormatException : Exception
    {
        public ExtensionFormatException(string message) : base(message)
        {
        }
    }
}
