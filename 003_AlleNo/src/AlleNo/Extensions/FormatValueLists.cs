/*
 * Holds two shared, settable static lookup tables, one from string keys to integer arrays and one
 * from string keys to strings; both stay null until assigned.
 */
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal static class FormatValueLists
    {
        static Dictionary<string, int[]> formatIds;

        public static Dictionary<string, int[]> FormatIds
        {
            get { return formatIds; }
            set { formatIds = value; }
        }

        static Dictionary<string, string> formatStrings;

        public static Dictionary<string, string> FormatStrings
        {
            get { return formatStrings; }
            set { formatStrings = value; }
        }
    }
}
