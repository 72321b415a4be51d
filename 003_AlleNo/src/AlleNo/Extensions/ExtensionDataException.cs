using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Raised for invalid or inconsistent data.
    /// </summary>
    internal sealed class ExtensionDataException : Exception
    {
        public ExtensionDataException(string message) : base(message)
        {
        }
    }
}
