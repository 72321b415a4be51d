/*
 * Holds two process-wide lookup tables keyed by string, one of integer arrays and one of strings;
 * both stay null until assigned, and each setter replaces the whole dictionary.
 */
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal static class LicenseData
    {
        private static Dictionary<string, int[]> _keyIndexes;

        private static Dictionary<string, string> _keyValues;

        public static Dictionary<string, int[]> KeyIndexes
        {
            get
            {
                return _keyIndexes;
            }
            set
            {
                _keyIndexes = value;
            }
        }

        public static Dictionary<string, string> KeyValues
        {
            get
            {
                return _keyValues;
            }
            set
            {
                _keyValues = value;
            }
        }
    }
}
