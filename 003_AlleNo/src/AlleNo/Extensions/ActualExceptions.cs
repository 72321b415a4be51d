/*
 * Raises ArgumentException with fixed messages, one reporting a server error and one reporting
 * BC_Cookie and BC_token as null.
 */
namespace AlleNo.Extensions
{
    using System;

    internal static class ActualExceptions
    {
        public static void ThrowServer()
        {
            throw new ArgumentException("Server Error.");
        }
        public static void ThrowPark()
        {
            throw new ArgumentException("BC_Cookie and BC_token is null");
        }
    }
}
