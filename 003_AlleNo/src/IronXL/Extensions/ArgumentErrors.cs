/*
 * Throws an ArgumentException with a fixed message, either for a bad argument or for a bad
 * argument value.
 */
using System;

namespace IronXL.Extensions
{
    internal static class ArgumentErrors
    {
        public static void ThrowInvalidArgument()
        {
            throw new ArgumentException("Invalid argument.");
        }

        public static void ThrowInvalidArgumentValue()
        {
            throw new ArgumentException("Invalid argument value.");
        }
    }
}
