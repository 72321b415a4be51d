/*
 * Captures the UTC time once, when the type initializes, and exposes it through a read-only
 * property.
 */
using System;

namespace IronXL.Extensions
{
    internal static class yexnbz
    {
        private static readonly DateTime dncsgu = DateTime.UtcNow;

        public static DateTime laqelj
        {
            get
            {
                // Returns the same stored instant on every read, not the current time.
                return dncsgu;
            }
        }
    }
}
