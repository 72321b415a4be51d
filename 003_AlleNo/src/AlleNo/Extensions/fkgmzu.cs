/*
 * Builds, but does not throw, a NotImplementedException carrying the given message.
 */
namespace AlleNo.Extensions
{
    using System;

    internal static class fkgmzu
    {
        internal static Exception jrcwvu(string message) => new NotImplementedException(message);
    }
}
