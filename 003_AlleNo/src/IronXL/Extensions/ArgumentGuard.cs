/*
 * Rejects a null string argument by throwing an ArgumentException, but only when the given kind is
 * zero or matches the value that yexryu.qobowp(0) returns.
 */
using System;
namespace IronXL.Extensions
{
    internal static class ArgumentGuard
    {
        public const int Kind0 = 0;
        public const int Kind1 = 1;
        public const int Kind2 = 2;
        public const int Kind3 = 3;
        public const int Kind4 = 4;
        public const int Kind5 = 5;
        public const int Kind6 = 6;
        public const int Kind7 = 7;
        public const int DefaultKind = 0;

        public static void RequireNotNull(int kind, string value)
        {
            if (kind == 0 || kind == yexryu.qobowp(0))
            {
                // Only null fails here, so an empty string passes this check.
                if (value == default(string))
                {
                    throw new ArgumentException(yexryt.qobowp(262300));
                }
            }
        }
    }
}
