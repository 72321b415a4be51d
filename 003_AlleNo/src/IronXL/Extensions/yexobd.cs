/*
 * Holds a fixed table that maps each yexoal value to an Entry with a yexoap code, a yexoam group
 * and a yexobu kind, built once when the class is first used. The public readers go through
 * GetEntry and each return one field: zpg turns the code into a string through yexoao.kimung, zph
 * returns the kind, and jwaptx tests the code against one constant. jwaptw works the other way,
 * walking yexoal values upward from a start value and returning the first whose group passes
 * HasMarkedGroup and maps, through yexoai.kuwypm, to the same object passed in. Every lookup
 * indexes the dictionary directly, so a value with no row throws KeyNotFoundException.
 */
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal static class yexobd
    {
        /// <summary>
        /// Single lookup point for the other methods; the dictionary indexer throws
        /// KeyNotFoundException for a code with no row instead of returning a default Entry.
        /// </summary>
        private static Entry GetEntry(yexoal code)
        {
            return Entries[code];
        }

        /// <summary>
        /// Reverse lookup from a format object to a yexoal. Candidates are checked in rising order
        /// from the start value up to, but not including, the bound, so when several match, the
        /// first one reached wins.
        /// </summary>
        public static yexoal jwaptw(yexoaj format)
        {
            // The scan starts at the same value that is returned when nothing matches, so a caller
            // cannot tell a miss from a match on the first candidate.
            yexoal code = (yexoal)yexryu.qobowp(1);
            // The test is done on uint, so a value that is negative as an int counts as very
            // large; for example, -1 becomes 4294967295 and fails against any smaller bound. Every
            // value visited below the bound must be a key in Entries, because GetEntry throws
            // otherwise.
            while ((uint)code < (uint)yexryu.qobowp(302))
            {
                // HasMarkedGroup runs first, so kuwypm is called only for entries in the accepted
                // group; since that group is one fixed value, kuwypm gets the same argument for
                // every candidate that reaches it. The casts to object make this a reference
                // comparison, so any == operator defined for yexoaj is not used.
                if (HasMarkedGroup(code) && (object)format == (object)yexoai.kuwypm(GetGroup(code)))
                {
                    return code;
                }
                // The value is advanced through its underlying int by qobowp(0); C# allows the
                // cast back even when the result is not a declared yexoal member, and such a value
                // still needs a row in Entries.
                code = (yexoal)((int)code + yexryu.qobowp(0));
            }
            // Fallback once the bound is reached with no match.
            return (yexoal)yexryu.qobowp(1);
        }

        /// <summary>
        /// Lets jwaptw consider only rows whose group equals qobowp(456), that is, rows built with
        /// (yexoam)yexryu.qobowp(456) as their second argument.
        /// </summary>
        private static bool HasMarkedGroup(yexoal code)
        {
            // The equality is first turned into 1 or 0 and then compared with qobowp(1), so the
            // result depends on that returned value as well as on the group test.
            return ((int)GetGroup(code) == yexryu.qobowp(456) ? 1 : 0) == yexryu.qobowp(1);
        }

        /// <summary>
        /// Reads through GetEntry, so the same KeyNotFoundException rule applies.
        /// </summary>
        private static yexoam GetGroup(yexoal code)
        {
            return GetEntry(code).Group;
        }

        /// <summary>
        /// Tests whether a yexoal's code matches qobowp(965), the code argument used by several
        /// table rows.
        /// </summary>
        public static bool jwaptx(yexoal code)
        {
            // The code is cast to byte before the comparison; in an unchecked context this keeps
            // only the low 8 bits, so 0x105 and 0x005 compare the same.
            return ((byte)GetEntry(code).Code == yexryu.qobowp(965) ? 1 : 0) == yexryu.qobowp(1);
        }

        public static string zpg(yexoal code)
        {
            // The mapping from code to text lives entirely in yexoao.kimung.
            return yexoao.kimung(GetEntry(code).Code);
        }

        public static yexobu zph(yexoal code)
        {
            // If the Entry constructor did not assign Kind, this returns default(yexobu).
            return GetEntry(code).Kind;
        }

        /// <summary>
        /// Filled by the static initializer before any method above can run. The collection
        /// initializer calls Add for each pair, so two keys that evaluate to the same yexoal would
        /// throw ArgumentException and every later use of the type would fail with
        /// TypeInitializationException. The shown code only reads the table after it is built.
        /// </summary>
        private static readonly Dictionary<yexoal, Entry> Entries =
            new Dictionary<yexoal, Entry>
            {
                { (yexoal)yexryu.qobowp(1), new Entry((yexoap)yexryu.qobowp(965), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(40), yexryu.qobowp(1)) },
                { (yexoal)yexryu.qobowp(0), new Entry((yexoap)yexryu.qobowp(36), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(40), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(3), new Entry((yexoap)yexryu.qobowp(37), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(680), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(4), new Entry((yexoap)yexryu.qobowp(38), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(610), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(5), new Entry((yexoap)yexryu.qobowp(10), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(618), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(2), new Entry((yexoap)yexryu.qobowp(39), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(615), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(9), new Entry((yexoap)yexryu.qobowp(6), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(614), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(8), new Entry((yexoap)yexryu.qobowp(633), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(679), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(12), new Entry((yexoap)yexryu.qobowp(730), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(733), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(29), new Entry((yexoap)yexryu.qobowp(443), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(729), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(26), new Entry((yexoap)yexryu.qobowp(47), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(727), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(28), new Entry((yexoap)yexryu.qobowp(471), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(736), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(13), new Entry((yexoap)yexryu.qobowp(732), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(40), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(25), new Entry((yexoap)yexryu.qobowp(1024), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(40), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(33), new Entry((yexoap)yexryu.qobowp(474), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(48), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(34), new Entry((yexoap)yexryu.qobowp(31), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(24), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(35), new Entry((yexoap)yexryu.qobowp(1204), (yexoam)yexryu.qobowp(1204), (yexobu)yexryu.qobowp(288), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(36), new Entry((yexoap)yexryu.qobowp(1652), (yexoam)yexryu.qobowp(474), (yexobu)yexryu.qobowp(7), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(37), new Entry((yexoap)yexryu.qobowp(697), (yexoam)yexryu.qobowp(31), (yexobu)yexryu.qobowp(344), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(38), new Entry((yexoap)yexryu.qobowp(2066), (yexoam)yexryu.qobowp(41), (yexobu)yexryu.qobowp(11), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(10), new Entry((yexoap)yexryu.qobowp(40), (yexoam)yexryu.qobowp(42), (yexobu)yexryu.qobowp(44), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(39), new Entry((yexoap)yexryu.qobowp(41), (yexoam)yexryu.qobowp(2067), (yexobu)yexryu.qobowp(45), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(6), new Entry((yexoap)yexryu.qobowp(42), (yexoam)yexryu.qobowp(2069), (yexobu)yexryu.qobowp(32), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(633), new Entry((yexoap)yexryu.qobowp(43), (yexoam)yexryu.qobowp(43), (yexobu)yexryu.qobowp(46), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(730), new Entry((yexoap)yexryu.qobowp(2067), (yexoam)yexryu.qobowp(2068), (yexobu)yexryu.qobowp(1184), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(443), new Entry((yexoap)yexryu.qobowp(26), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(40), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(47), new Entry((yexoap)yexryu.qobowp(5), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(40), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(471), new Entry((yexoap)yexryu.qobowp(2068), (yexoam)yexryu.qobowp(1652), (yexobu)yexryu.qobowp(290), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(732), new Entry((yexoap)yexryu.qobowp(2069), (yexoam)yexryu.qobowp(697), (yexobu)yexryu.qobowp(299), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(731), new Entry((yexoap)yexryu.qobowp(1175), (yexoam)yexryu.qobowp(47), (yexobu)yexryu.qobowp(1183), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(568), new Entry((yexoap)yexryu.qobowp(11), (yexoam)yexryu.qobowp(471), (yexobu)yexryu.qobowp(1148), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(474), new Entry((yexoap)yexryu.qobowp(44), (yexoam)yexryu.qobowp(732), (yexobu)yexryu.qobowp(967), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(31), new Entry((yexoap)yexryu.qobowp(45), (yexoam)yexryu.qobowp(731), (yexobu)yexryu.qobowp(1024), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(1204), new Entry((yexoap)yexryu.qobowp(32), (yexoam)yexryu.qobowp(568), (yexobu)yexryu.qobowp(965), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(1652), new Entry((yexoap)yexryu.qobowp(965), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(40), yexryu.qobowp(0)) },
                { (yexoal)yexryu.qobowp(697), new Entry((yexoap)yexryu.qobowp(1175), (yexoam)yexryu.qobowp(39), (yexobu)yexryu.qobowp(343), yexryu.qobowp(0)) },
                { (yexoal)yexryu.qobowp(2066), new Entry((yexoap)yexryu.qobowp(11), (yexoam)yexryu.qobowp(6), (yexobu)yexryu.qobowp(974), yexryu.qobowp(0)) },
                { (yexoal)yexryu.qobowp(40), new Entry((yexoap)yexryu.qobowp(46), (yexoam)yexryu.qobowp(633), (yexobu)yexryu.qobowp(298), yexryu.qobowp(0)) },
                { (yexoal)yexryu.qobowp(41), new Entry((yexoap)yexryu.qobowp(1184), (yexoam)yexryu.qobowp(44), (yexobu)yexryu.qobowp(1175), yexryu.qobowp(0)) },
                { (yexoal)yexryu.qobowp(42), new Entry((yexoap)yexryu.qobowp(1183), (yexoam)yexryu.qobowp(730), (yexobu)yexryu.qobowp(1183), yexryu.qobowp(0)) },
                { (yexoal)yexryu.qobowp(43), new Entry((yexoap)yexryu.qobowp(1148), (yexoam)yexryu.qobowp(443), (yexobu)yexryu.qobowp(1148), yexryu.qobowp(0)) },
                { (yexoal)yexryu.qobowp(2067), new Entry((yexoap)yexryu.qobowp(33), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(47), yexryu.qobowp(0)) },
                { (yexoal)yexryu.qobowp(2068), new Entry((yexoap)yexryu.qobowp(9), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(40), yexryu.qobowp(0)) },
                { (yexoal)yexryu.qobowp(2069), new Entry((yexoap)yexryu.qobowp(34), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(40), yexryu.qobowp(0)) },
                { (yexoal)yexryu.qobowp(1175), new Entry((yexoap)yexryu.qobowp(0), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(40), yexryu.qobowp(0)) },
                { (yexoal)yexryu.qobowp(11), new Entry((yexoap)yexryu.qobowp(4), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(40), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(44), new Entry((yexoap)yexryu.qobowp(3), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(40), yexryu.qobowp(0)) },
                { (yexoal)yexryu.qobowp(45), new Entry((yexoap)yexryu.qobowp(1), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(40), yexryu.qobowp(1)) },
                { (yexoal)yexryu.qobowp(32), new Entry((yexoap)yexryu.qobowp(965), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(40), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(46), new Entry((yexoap)yexryu.qobowp(44), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(40), yexryu.qobowp(0)) },
                { (yexoal)yexryu.qobowp(1184), new Entry((yexoap)yexryu.qobowp(697), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(40), yexryu.qobowp(0)) },
                { (yexoal)yexryu.qobowp(1183), new Entry((yexoap)yexryu.qobowp(731), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(40), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(1148), new Entry((yexoap)yexryu.qobowp(13), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(40), yexryu.qobowp(1)) },
                { (yexoal)yexryu.qobowp(967), new Entry((yexoap)yexryu.qobowp(2), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(40), yexryu.qobowp(1)) },
                { (yexoal)yexryu.qobowp(1024), new Entry((yexoap)yexryu.qobowp(28), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(40), yexryu.qobowp(1)) },
                { (yexoal)yexryu.qobowp(965), new Entry((yexoap)yexryu.qobowp(25), (yexoam)yexryu.qobowp(1175), (yexobu)yexryu.qobowp(40), yexryu.qobowp(0)) },
                { (yexoal)yexryu.qobowp(974), new Entry((yexoap)yexryu.qobowp(12), (yexoam)yexryu.qobowp(11), (yexobu)yexryu.qobowp(40), yexryu.qobowp(0)) },
                { (yexoal)yexryu.qobowp(343), new Entry((yexoap)yexryu.qobowp(965), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(40), yexryu.qobowp(1)) },
                { (yexoal)yexryu.qobowp(344), new Entry((yexoap)yexryu.qobowp(965), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(40), yexryu.qobowp(1)) },
                { (yexoal)yexryu.qobowp(288), new Entry((yexoap)yexryu.qobowp(965), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(40), yexryu.qobowp(1)) },
                { (yexoal)yexryu.qobowp(7), new Entry((yexoap)yexryu.qobowp(1183), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(1183), yexryu.qobowp(0)) },
                { (yexoal)yexryu.qobowp(298), new Entry((yexoap)yexryu.qobowp(1148), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(1148), yexryu.qobowp(0)) },
                { (yexoal)yexryu.qobowp(290), new Entry((yexoap)yexryu.qobowp(967), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(40), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(299), new Entry((yexoap)yexryu.qobowp(29), (yexoam)yexryu.qobowp(10), (yexobu)yexryu.qobowp(40), yexryu.qobowp(0)) },
                { (yexoal)yexryu.qobowp(24), new Entry((yexoap)yexryu.qobowp(8), (yexoam)yexryu.qobowp(38), (yexobu)yexryu.qobowp(40), yexryu.qobowp(0)) },
                { (yexoal)yexryu.qobowp(48), new Entry((yexoap)yexryu.qobowp(965), (yexoam)yexryu.qobowp(2066), (yexobu)yexryu.qobowp(40), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(285), new Entry((yexoap)yexryu.qobowp(965), (yexoam)yexryu.qobowp(40), (yexobu)yexryu.qobowp(40), yexryu.qobowp(3)) },
                { (yexoal)yexryu.qobowp(287), new Entry((yexoap)yexryu.qobowp(965), (yexoam)yexryu.qobowp(456), (yexobu)yexryu.qobowp(40), yexryu.qobowp(1)) },
            };

        /// <summary>
        /// Table row; its three fields are readonly, so only the constructor below can assign them.
        /// </summary>
        private sealed class Entry
        {
            /// <summary>
            /// Compared by jwaptx and turned into text by zpg.
            /// </summary>
            public readonly yexoap Code;
            /// <summary>
            /// Read by HasMarkedGroup and by the match in jwaptw.
            /// </summary>
            public readonly yexoam Group;
            /// <summary>
            /// Returned by zph.
            /// </summary>
            public readonly yexobu Kind;

            /// <summary>
            /// Code is assigned directly, while Group and Kind are assigned inside a loop driven by
            /// a state variable, so a field whose branch is not reached keeps its default value.
            /// The loop is left only through the return under phase 89 or by an exception.
            /// </summary>
            public Entry(yexoap code, yexoam group, yexobu kind, int flags)
            {
                // Set before the loop, so it holds the argument whatever path the loop takes.
                Code = code;
                // state names the block to run next; step chooses the branch in state 3, and
                // selector then phase choose the branch in state 6.
                int phase = 0;
                int selector = 0;
                int step = 0;
                int state = 0;
                while (true)
                {
                    // Each pass runs one block and sets state for the next pass; blocks 0 to 2
                    // seed phase, selector and step from yexryu.qobowp and yexnen.naiakq.
                    switch (state)
                    {
                        case 0:
                            phase = yexryu.qobowp(5);
                            selector = -10;
                            state = 1;
                            break;
                        case 1:
                            selector ^= yexryu.qobowp(450);
                            state = 2;
                            break;
                        case 2:
                            step = yexnen.naiakq(28);
                            state = 3;
                            break;
                        case 3:
                            step ^= yexryu.qobowp(350);
                            // The operand is step plus 93, so case 0 is hit when step is -93 and
                            // case 2 when it is -91; case 2 moves to state 6, where the fields are
                            // assigned.
                            switch (step + 93)
                            {
                                case 0:
                                    state = 5;
                                    break;
                                case 1:
                                    // Changes step but not state, so the next pass runs state 3
                                    // again and XORs -7 with qobowp(350).
                                    step = -7;
                                    break;
                                case 2:
                                    state = 6;
                                    break;
                                case 3:
                                    state = 1;
                                    break;
                                // Any other result goes back to state 2, which reloads step from
                                // yexnen.naiakq(28).
                                default:
                                    state = 2;
                                    break;
                            }
                            break;
                        // Reached after a field is set or phase is replaced; the XOR gives the
                        // next phase test in state 6 a new value.
                        case 4:
                            phase ^= yexryu.qobowp(325);
                            state = 5;
                            break;
                        // Reloads selector from CT_AxisUnit.mhcvyj(39) and sets step to -5 before
                        // dispatching again in state 3.
                        case 5:
                            selector = IronXL.Xml.Dml.Chart.CT_AxisUnit.mhcvyj(39);
                            step = -5;
                            state = 3;
                            break;
                        case 6:
                            // Only selector -88 leads to the phase test that assigns fields; -89
                            // reseeds selector, -87 restarts at state 0, and -86 goes to the phase
                            // XOR.
                            switch (selector)
                            {
                                case -89:
                                    selector = yexnen.naiakq(19);
                                    state = 1;
                                    break;
                                case -88:
                                    switch (phase)
                                    {
                                        // After Group is assigned, phase becomes 5, which state 4
                                        // then XORs into the next phase.
                                        case 86:
                                            Group = group;
                                            phase = 5;
                                            state = 4;
                                            break;
                                        // After Kind is assigned, the new phase comes from
                                        // qobowp(28) before the XOR in state 4.
                                        case 87:
                                            Kind = kind;
                                            phase = yexryu.qobowp(28);
                                            state = 4;
                                            break;
                                        // Changes phase only and assigns no field.
                                        case 88:
                                            phase = 10;
                                            state = 4;
                                            break;
                                        // The only way out of the constructor loop.
                                        case 89:
                                            return;
                                        // Any other phase sets selector to -11 and restarts at
                                        // state 1, where it is XORed again.
                                        default:
                                            selector = -11;
                                            state = 1;
                                            break;
                                    }
                                    break;
                                case -87:
                                    state = 0;
                                    break;
                                case -86:
                                    state = 4;
                                    break;
                                // Any other selector reloads step from CT_AxisUnit.mhcvyj(41) and
                                // dispatches again in state 3.
                                default:
                                    step = IronXL.Xml.Dml.Chart.CT_AxisUnit.mhcvyj(41);
                                    state = 3;
                                    break;
                            }
                            break;
                    }
                }
            }
        }
    }
}
