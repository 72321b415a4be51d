/*
 * Data holder with two string-keyed lookups, one mapping to integer arrays and one to strings.
 * Both properties hand out and accept the dictionary objects themselves, so callers share them and
 * can change them. Each is null until assigned.
 */
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal sealed partial class fkgkyw
    {
        private Dictionary<string, int[]> numberTables;
        private Dictionary<string, string> textTable;

        public Dictionary<string, int[]> udaevn
        {
            get
            {
                return numberTables;
            }

            set
            {
                numberTables = value;
            }
        }

        public Dictionary<string, string> udaevo
        {
            get
            {
                return textTable;
            }

            set
            {
                textTable = value;
            }
        }
    }
}
