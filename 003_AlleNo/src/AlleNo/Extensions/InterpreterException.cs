/*
 * An exception type that adds no message, data or members beyond those of Exception.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed class InterpreterException : Exception
    {
        public InterpreterException()
        {
        }
    }
}
