/*
 * Checks a caller context against static lookup tables and against a license object. ktyfcj first
 * normalizes the context's wdfime value: it upper-cases it invariantly, trims it and replaces one
 * substring. It succeeds only when that key is in both the int-array table and the message table;
 * otherwise it returns false with a message built by jdniih.wfnpxa. ktyfck builds a jdniin from
 * the license key and context, and fails only when ktyfcl reports the key as flagged and the
 * license's smevdp, smevdm and smevds are all false. Every method reads the tables through the
 * static properties, so swapping a table through a setter changes every later call in the process.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal static class jdniib
    {
        /// <summary>
        /// Maps a normalized key to an 18-element int array, and every row in this initializer has
        /// exactly 18 entries from jdnilx.uuqnfg. ktyfcj only tests whether a key is present, so
        /// the array contents do not affect its result. The collection initializer calls Add, so
        /// two keys that resolve to the same string would throw while the class initializes.
        /// </summary>
        private static Dictionary<string, int[]> keyTable = new Dictionary<string, int[]>()
        {
            { jdnilw.uuqnfd(12146), new int[] { jdnilx.uuqnfg(6), jdnilx.uuqnfg(49), jdnilx.uuqnfg(560), jdnilx.uuqnfg(168), jdnilx.uuqnfg(6), jdnilx.uuqnfg(19), jdnilx.uuqnfg(9), jdnilx.uuqnfg(1), jdnilx.uuqnfg(15), jdnilx.uuqnfg(18), jdnilx.uuqnfg(1), jdnilx.uuqnfg(14), jdnilx.uuqnfg(10), jdnilx.uuqnfg(11), jdnilx.uuqnfg(15), jdnilx.uuqnfg(16), jdnilx.uuqnfg(10), jdnilx.uuqnfg(729) } },
            { jdnilw.uuqnfd(12169), new int[] { jdnilx.uuqnfg(11), jdnilx.uuqnfg(49), jdnilx.uuqnfg(560), jdnilx.uuqnfg(1041), jdnilx.uuqnfg(1010), jdnilx.uuqnfg(0), jdnilx.uuqnfg(16), jdnilx.uuqnfg(18), jdnilx.uuqnfg(19), jdnilx.uuqnfg(11), jdnilx.uuqnfg(15), jdnilx.uuqnfg(10), jdnilx.uuqnfg(0), jdnilx.uuqnfg(0), jdnilx.uuqnfg(0), jdnilx.uuqnfg(0), jdnilx.uuqnfg(0), jdnilx.uuqnfg(729) } },
            { jdnilw.uuqnfd(12136), new int[] { jdnilx.uuqnfg(7), jdnilx.uuqnfg(49), jdnilx.uuqnfg(560), jdnilx.uuqnfg(2092), jdnilx.uuqnfg(76), jdnilx.uuqnfg(0), jdnilx.uuqnfg(19), jdnilx.uuqnfg(23), jdnilx.uuqnfg(21), jdnilx.uuqnfg(17), jdnilx.uuqnfg(19), jdnilx.uuqnfg(10), jdnilx.uuqnfg(12), jdnilx.uuqnfg(21), jdnilx.uuqnfg(12), jdnilx.uuqnfg(9), jdnilx.uuqnfg(10), jdnilx.uuqnfg(729) } },
            { jdnilw.uuqnfd(12222), new int[] { jdnilx.uuqnfg(8), jdnilx.uuqnfg(49), jdnilx.uuqnfg(560), jdnilx.uuqnfg(437), jdnilx.uuqnfg(1009), jdnilx.uuqnfg(0), jdnilx.uuqnfg(15), jdnilx.uuqnfg(26), jdnilx.uuqnfg(24), jdnilx.uuqnfg(12), jdnilx.uuqnfg(61), jdnilx.uuqnfg(14), jdnilx.uuqnfg(20), jdnilx.uuqnfg(19), jdnilx.uuqnfg(17), jdnilx.uuqnfg(18), jdnilx.uuqnfg(10), jdnilx.uuqnfg(729) } },
            { jdnilw.uuqnfd(12133), new int[] { jdnilx.uuqnfg(17), jdnilx.uuqnfg(49), jdnilx.uuqnfg(560), jdnilx.uuqnfg(2092), jdnilx.uuqnfg(76), jdnilx.uuqnfg(0), jdnilx.uuqnfg(19), jdnilx.uuqnfg(23), jdnilx.uuqnfg(21), jdnilx.uuqnfg(17), jdnilx.uuqnfg(19), jdnilx.uuqnfg(10), jdnilx.uuqnfg(12), jdnilx.uuqnfg(21), jdnilx.uuqnfg(12), jdnilx.uuqnfg(9), jdnilx.uuqnfg(10), jdnilx.uuqnfg(729) } },
            { jdnilw.uuqnfd(12230), new int[] { jdnilx.uuqnfg(1), jdnilx.uuqnfg(49), jdnilx.uuqnfg(560), jdnilx.uuqnfg(2092), jdnilx.uuqnfg(76), jdnilx.uuqnfg(0), jdnilx.uuqnfg(19), jdnilx.uuqnfg(23), jdnilx.uuqnfg(21), jdnilx.uuqnfg(17), jdnilx.uuqnfg(26), jdnilx.uuqnfg(10), jdnilx.uuqnfg(20), jdnilx.uuqnfg(20), jdnilx.uuqnfg(14), jdnilx.uuqnfg(21), jdnilx.uuqnfg(10), jdnilx.uuqnfg(742) } },
            { jdnilw.uuqnfd(12188), new int[] { jdnilx.uuqnfg(18), jdnilx.uuqnfg(49), jdnilx.uuqnfg(52), jdnilx.uuqnfg(630), jdnilx.uuqnfg(709), jdnilx.uuqnfg(11), jdnilx.uuqnfg(29), jdnilx.uuqnfg(23), jdnilx.uuqnfg(21), jdnilx.uuqnfg(24), jdnilx.uuqnfg(26), jdnilx.uuqnfg(10), jdnilx.uuqnfg(12), jdnilx.uuqnfg(14), jdnilx.uuqnfg(11), jdnilx.uuqnfg(9), jdnilx.uuqnfg(10), jdnilx.uuqnfg(758) } },
            { jdnilw.uuqnfd(12192), new int[] { jdnilx.uuqnfg(20), jdnilx.uuqnfg(49), jdnilx.uuqnfg(48), jdnilx.uuqnfg(681), jdnilx.uuqnfg(609), jdnilx.uuqnfg(0), jdnilx.uuqnfg(16), jdnilx.uuqnfg(18), jdnilx.uuqnfg(19), jdnilx.uuqnfg(11), jdnilx.uuqnfg(15), jdnilx.uuqnfg(13), jdnilx.uuqnfg(18), jdnilx.uuqnfg(16), jdnilx.uuqnfg(15), jdnilx.uuqnfg(9), jdnilx.uuqnfg(13), jdnilx.uuqnfg(744) } },
            { jdnilw.uuqnfd(12158), new int[] { jdnilx.uuqnfg(21), jdnilx.uuqnfg(49), jdnilx.uuqnfg(48), jdnilx.uuqnfg(681), jdnilx.uuqnfg(609), jdnilx.uuqnfg(0), jdnilx.uuqnfg(16), jdnilx.uuqnfg(18), jdnilx.uuqnfg(19), jdnilx.uuqnfg(11), jdnilx.uuqnfg(15), jdnilx.uuqnfg(13), jdnilx.uuqnfg(18), jdnilx.uuqnfg(16), jdnilx.uuqnfg(15), jdnilx.uuqnfg(9), jdnilx.uuqnfg(13), jdnilx.uuqnfg(744) } },
            { jdnilw.uuqnfd(12206), new int[] { jdnilx.uuqnfg(0), jdnilx.uuqnfg(49), jdnilx.uuqnfg(48), jdnilx.uuqnfg(681), jdnilx.uuqnfg(609), jdnilx.uuqnfg(0), jdnilx.uuqnfg(16), jdnilx.uuqnfg(18), jdnilx.uuqnfg(19), jdnilx.uuqnfg(11), jdnilx.uuqnfg(15), jdnilx.uuqnfg(13), jdnilx.uuqnfg(18), jdnilx.uuqnfg(16), jdnilx.uuqnfg(15), jdnilx.uuqnfg(9), jdnilx.uuqnfg(13), jdnilx.uuqnfg(759) } },
            { jdnilw.uuqnfd(12149), new int[] { jdnilx.uuqnfg(19), jdnilx.uuqnfg(49), jdnilx.uuqnfg(52), jdnilx.uuqnfg(630), jdnilx.uuqnfg(565), jdnilx.uuqnfg(8), jdnilx.uuqnfg(25), jdnilx.uuqnfg(15), jdnilx.uuqnfg(24), jdnilx.uuqnfg(11), jdnilx.uuqnfg(12), jdnilx.uuqnfg(10), jdnilx.uuqnfg(16), jdnilx.uuqnfg(17), jdnilx.uuqnfg(14), jdnilx.uuqnfg(18), jdnilx.uuqnfg(10), jdnilx.uuqnfg(729) } },
            { jdnilw.uuqnfd(12285), new int[] { jdnilx.uuqnfg(2), jdnilx.uuqnfg(49), jdnilx.uuqnfg(52), jdnilx.uuqnfg(630), jdnilx.uuqnfg(709), jdnilx.uuqnfg(70), jdnilx.uuqnfg(31), jdnilx.uuqnfg(22), jdnilx.uuqnfg(15), jdnilx.uuqnfg(11), jdnilx.uuqnfg(101), jdnilx.uuqnfg(9), jdnilx.uuqnfg(19), jdnilx.uuqnfg(15), jdnilx.uuqnfg(22), jdnilx.uuqnfg(24), jdnilx.uuqnfg(10), jdnilx.uuqnfg(771) } },
            { jdnilw.uuqnfd(13214), new int[] { jdnilx.uuqnfg(3), jdnilx.uuqnfg(49), jdnilx.uuqnfg(52), jdnilx.uuqnfg(630), jdnilx.uuqnfg(565), jdnilx.uuqnfg(8), jdnilx.uuqnfg(25), jdnilx.uuqnfg(15), jdnilx.uuqnfg(24), jdnilx.uuqnfg(11), jdnilx.uuqnfg(12), jdnilx.uuqnfg(10), jdnilx.uuqnfg(16), jdnilx.uuqnfg(17), jdnilx.uuqnfg(14), jdnilx.uuqnfg(18), jdnilx.uuqnfg(10), jdnilx.uuqnfg(646) } },
            { jdnilw.uuqnfd(13221), new int[] { jdnilx.uuqnfg(4), jdnilx.uuqnfg(49), jdnilx.uuqnfg(52), jdnilx.uuqnfg(630), jdnilx.uuqnfg(709), jdnilx.uuqnfg(70), jdnilx.uuqnfg(31), jdnilx.uuqnfg(22), jdnilx.uuqnfg(15), jdnilx.uuqnfg(11), jdnilx.uuqnfg(101), jdnilx.uuqnfg(9), jdnilx.uuqnfg(19), jdnilx.uuqnfg(15), jdnilx.uuqnfg(22), jdnilx.uuqnfg(24), jdnilx.uuqnfg(10), jdnilx.uuqnfg(688) } },
            { jdnilw.uuqnfd(13344), new int[] { jdnilx.uuqnfg(5), jdnilx.uuqnfg(49), jdnilx.uuqnfg(305), jdnilx.uuqnfg(1009), jdnilx.uuqnfg(0), jdnilx.uuqnfg(0), jdnilx.uuqnfg(15), jdnilx.uuqnfg(26), jdnilx.uuqnfg(24), jdnilx.uuqnfg(12), jdnilx.uuqnfg(61), jdnilx.uuqnfg(14), jdnilx.uuqnfg(20), jdnilx.uuqnfg(19), jdnilx.uuqnfg(17), jdnilx.uuqnfg(18), jdnilx.uuqnfg(10), jdnilx.uuqnfg(706) } },
        };
        /// <summary>
        /// Second table that a key must appear in for ktyfcj to succeed. No method shown here reads
        /// its values; only key presence matters.
        /// </summary>
        private static Dictionary<string, string> messageTable = new Dictionary<string, string>()
        {
            { jdnilw.uuqnfd(12180), jdnilw.uuqnfd(20076) },
            { jdnilw.uuqnfd(12127), jdnilw.uuqnfd(20050) },
            { jdnilw.uuqnfd(12236), jdnilw.uuqnfd(20003) },
            { jdnilw.uuqnfd(12201), jdnilw.uuqnfd(20116) },
            { jdnilw.uuqnfd(13214), jdnilw.uuqnfd(20144) },
            { jdnilw.uuqnfd(12160), jdnilw.uuqnfd(20116) },
            { jdnilw.uuqnfd(12204), jdnilw.uuqnfd(20013) },
            { jdnilw.uuqnfd(12170), jdnilw.uuqnfd(19992) },
            { jdnilw.uuqnfd(13221), jdnilw.uuqnfd(20142) },
            { jdnilw.uuqnfd(12208), jdnilw.uuqnfd(20013) },
            { jdnilw.uuqnfd(12337), jdnilw.uuqnfd(20022) },
            { jdnilw.uuqnfd(12161), jdnilw.uuqnfd(20116) },
            { jdnilw.uuqnfd(13344), jdnilw.uuqnfd(20036) },
        };
        /// <summary>
        /// Starts empty and is reachable only through the private FlagTable property. ktyfcl
        /// returns false for any key it does not hold, and that false lets ktyfck succeed.
        /// </summary>
        private static Dictionary<string, bool> flagTable = new Dictionary<string, bool>();

        /// <summary>
        /// The setter replaces the whole dictionary rather than merging. Assigning null makes the
        /// next ContainsKey call in ktyfcj throw NullReferenceException.
        /// </summary>
        public static Dictionary<string, int[]> qevqer
        {
            get => keyTable;
            set => keyTable = value;
        }

        /// <summary>
        /// Same whole-table replacement as qevqer. This table is consulted only after a key has
        /// already passed the qevqer check.
        /// </summary>
        public static Dictionary<string, string> qevqes
        {
            get => messageTable;
            set => messageTable = value;
        }

        private static Dictionary<string, bool> FlagTable
        {
            get => flagTable;
            set => flagTable = value;
        }

        /// <summary>
        /// Returns true with a null message only when the normalized key is in qevqer and then in
        /// qevqes. The checks run in that order, so a key missing from both gets the qevqer failure
        /// text.
        /// </summary>
        public static bool ktyfcj(jdnijy context, out string message)
        {
            string text = null;
            // Both dictionaries use the default case-sensitive comparer, so table keys match only
            // in this upper-cased, trimmed, substituted form. A null wdfime throws
            // NullReferenceException here.
            string key = context.wdfime.ToUpperInvariant().Trim().Replace(jdnilw.uuqnfd(19923), jdnilw.uuqnfd(19921));
            if (!qevqer.ContainsKey(key))
            {
                // This branch logs a fixed text before building the message, whereas the qevqes
                // branch logs the built message itself.
                IronSoftware.Logger.Log(jdnilw.uuqnfd(19927), ConsoleColor.Yellow);
                // The normalized key, not the raw wdfime, is placed between two fixed fragments
                // before jdniih.wfnpxa formats it for the context.
                text = $"{jdnilw.uuqnfd(19951)}{key}{jdnilw.uuqnfd(19845)}";
                message = jdniih.wfnpxa(context, text);
                return false;
            }
            if (!qevqes.ContainsKey(key))
            {
                text = jdnilw.uuqnfd(19899);
                message = jdniih.wfnpxa(context, text);
                IronSoftware.Logger.Log(message, ConsoleColor.Yellow);
                return false;
            }
            // The out parameter must be assigned on every path, so success reports null rather
            // than leaving the message unset.
            message = null;
            return true;
        }

        /// <summary>
        /// Returns false only when the key is flagged and none of the three license properties is
        /// true. In every other case it returns true with a null message.
        /// </summary>
        public static bool ktyfck(string licenseKey, jdnijy context, out string message)
        {
            string text = null;
            // The jdniin is built before the flag check, so its constructor runs on every call,
            // even when ktyfcl returns false.
            jdniin license = new jdniin(licenseKey, context);
            // The && operators short-circuit from left to right: ktyfcl is evaluated first, and
            // each property is read only while the earlier tests still hold. Any one property
            // being true makes the call succeed.
            if (ktyfcl(context) && !license.smevdp && !license.smevdm && !license.smevds)
            {
                // Unlike ktyfcj, this message embeds the raw wdfime rather than the normalized
                // key.
                text = $"{jdnilw.uuqnfd(19576)}{context.wdfime}{jdnilw.uuqnfd(19582)}";
                message = jdniih.wfnpxa(context, text);
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// Normalizes wdfime the same way as ktyfcj but with its own pair of Replace arguments. A
        /// key absent from FlagTable gives false instead of a KeyNotFoundException; a present key
        /// returns its stored flag.
        /// </summary>
        public static bool ktyfcl(jdnijy context)
        {
            string key = context.wdfime.ToUpperInvariant().Trim().Replace(jdnilw.uuqnfd(19463), jdnilw.uuqnfd(19461));
            if (!FlagTable.ContainsKey(key))
            {
                return false;
            }
            return FlagTable[key];
        }
    }
}
