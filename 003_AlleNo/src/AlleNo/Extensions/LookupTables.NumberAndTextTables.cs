/*
 * Holds two shared static dictionaries on the partial LookupTables class. One maps strings to int
 * arrays and the other maps strings to strings, and both are exposed through settable properties.
 */
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    static partial class LookupTables
    {
        static Dictionary<string, int[]> numberTable;

        static Dictionary<string, string> textTable;

        public static Dictionary<string, int[]> NumberTable { get => numberTable; set => numberTable = value; }
        public static Dictionary<string, string> TextTable { get => textTable; set => textTable = value; }
    }
}
