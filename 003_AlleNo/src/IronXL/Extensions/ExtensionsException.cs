/*
 * Declares a sealed, assembly-internal exception that carries only a message string.
 */
using System;

namespace IronXL.Extensions
{
    internal sealed class ExtensionsException : System.ApplicationException
    {
        public ExtensionsException(string message)
           : base(message)
        {
        }
    }
}
