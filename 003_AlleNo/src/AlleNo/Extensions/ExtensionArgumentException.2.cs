using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Raised for rejected extension arguments.
    /// </summary>
    internal sealed class ExtensionArgumentException : Exception
    {
        public ExtensionArgumentException(string message) : base(message)
        {
        }
    }
}
