/*
 * Builds a fixed table of entries, each holding three values, and answers lookups against it. The
 * static constructor fills the table before any member runs. lmydrz and lmydsa index it directly.
 * lmydry reads a dictionary built from the table on first use and then cached. Alongside sit
 * fkglqi, a mutable holder, and fkglqu, extension methods that classify fkglqt values by range
 * tests. Every constant passes through fkgozg.fmodpn, so the literals in the code are arguments to
 * that call, not the values used.
 */
using System.Collections.Generic;
namespace AlleNo.Extensions
{
    internal static class fkglqg
    {
        /// <summary>
        /// Indexed by the integer form of an fkglpo value. Slots no Set call fills stay null.
        /// </summary>
        private static readonly fkglqg.rdxeny[] dmxsfo;
        /// <summary>
        /// Null until lmydry first runs and stores the result of lmydrw here.
        /// </summary>
        private static Dictionary<fkglpm, string> dmxsfp;
        private static Dictionary<fkglpm, string> lmydrw()
        {
            // Seeds two fixed pairs before the loop adds entries from the table. Dictionary.Add
            // throws ArgumentException if a later entry maps to a key already present.
            Dictionary<fkglpm, string> result = new Dictionary<fkglpm, string>(fkgozg.fmodpn(394))
            {
                { fkglpl.jgjdrg((fkglpp)fkgozg.fmodpn(2222)), fkgozf.fmodpk(611795) },
                { fkglpl.jgjdrg((fkglpp)fkgozg.fmodpn(39)), fkgozf.fmodpk(611800) }
            };
            fkglqg.rdxeny[] array = dmxsfo;
            // The start index and step both come from fkgozg.fmodpn, so which slots are visited
            // depends on that call.
            for (int num = fkgozg.fmodpn(1); num < array.Length; num += fkgozg.fmodpn(0))
            {
                fkglqg.rdxeny entry = array[num];
                fkglps fkglPS = entry.xebwhp;
                // Entries whose first or second value matches the tested sentinel are left out of
                // the dictionary.
                if ((byte)fkglPS == fkgozg.fmodpn(582))
                {
                    continue;
                }
                fkglpp fkglPP = entry.xebwhq;
                if ((int)fkglPP == fkgozg.fmodpn(338))
                {
                    continue;
                }
                result.Add(fkglpl.jgjdrg(fkglPP), fkglpr.gggyxd(fkglPS));
            }
            return result;
        }
        private static fkglqg.rdxeny lmydrx(fkglpo addt)
        {
            // Throws IndexOutOfRangeException past the array's end. An unfilled slot returns null,
            // and the callers then fail when they read a field from it.
            return dmxsfo[(int)(uint)addt];
        }
        public static string lmydry(fkglpm addu)
        {
            // Builds the map on the first call and reuses it afterwards. The indexer below throws
            // KeyNotFoundException for a key the map lacks.
            Dictionary<fkglpm, string> names = dmxsfp;
            if (names == null)
            {
                names = lmydrw();
                dmxsfp = names;
            }
            return names[addu];
        }
        public static string lmydrz(fkglpo addv)
        {
            // Turns the entry's first value into text through fkglpr.gggyxd, the same conversion
            // lmydrw uses for dictionary values.
            return fkglpr.gggyxd(lmydrx(addv).xebwhp);
        }
        public static fkglqt lmydsa(fkglpo addw)
        {
            return lmydrx(addw).xebwhr;
        }
        static fkglqg()
        {
            // C# runs this constructor before any member of the class is used, so the table is
            // complete before lmydrw reads it.
            fkglqg.rdxeny[] array = new fkglqg.rdxeny[fkgozg.fmodpn(2327)];
            // Passes the index and all three values through fkgozg.fmodpn before storing them. A
            // later call that lands on the same slot replaces the earlier entry.
            void Set(int index, int kind, int category, int type)
            {
                array[fkgozg.fmodpn(index)] = new fkglqg.rdxeny((fkglps)(byte)fkgozg.fmodpn(kind), (fkglpp)fkgozg.fmodpn(category), (fkglqt)fkgozg.fmodpn(type));
            }
            Set(1, 582, 338, 394);
            Set(0, 35, 338, 394);
            Set(5, 36, 338, 388);
            Set(6, 37, 338, 341);
            Set(7, 24, 338, 323);
            Set(4, 38, 338, 3278);
            Set(8, 3, 338, 331);
            Set(20, 687, 338, 342);
            Set(9, 391, 338, 349);
            Set(26, 393, 338, 413);
            Set(22, 47, 338, 346);
            Set(25, 427, 338, 356);
            Set(32, 394, 338, 394);
            Set(21, 373, 338, 394);
            Set(33, 855, 338, 375);
            Set(30, 28, 338, 582);
            Set(34, 1264, 1264, 303);
            Set(35, 1859, 855, 300);
            Set(36, 653, 28, 46);
            Set(37, 2222, 40, 2222);
            Set(24, 39, 41, 39);
            Set(38, 40, 2223, 40);
            Set(3, 41, 2220, 41);
            Set(687, 42, 42, 42);
            Set(391, 2223, 2224, 2223);
            Set(393, 22, 338, 394);
            Set(47, 7, 338, 394);
            Set(427, 2224, 1859, 307);
            Set(394, 2220, 653, 373);
            Set(390, 1795, 47, 2224);
            Set(456, 43, 427, 2220);
            Set(855, 44, 394, 1795);
            Set(28, 45, 390, 43);
            Set(1264, 31, 456, 44);
            Set(1859, 582, 338, 394);
            Set(653, 1795, 38, 31);
            Set(2222, 43, 3, 45);
            Set(39, 46, 687, 583);
            Set(40, 303, 44, 653);
            Set(41, 300, 391, 2224);
            Set(42, 583, 393, 2220);
            Set(2223, 33, 338, 37);
            Set(2224, 8, 338, 394);
            Set(2220, 30, 338, 394);
            Set(1795, 0, 338, 394);
            Set(43, 6, 338, 394);
            Set(44, 5, 338, 394);
            Set(45, 1, 338, 394);
            Set(31, 582, 338, 394);
            Set(46, 44, 338, 394);
            Set(303, 653, 338, 394);
            Set(300, 390, 338, 394);
            Set(583, 32, 338, 394);
            Set(307, 4, 338, 394);
            Set(373, 25, 338, 394);
            Set(582, 21, 1795, 394);
            Set(375, 9, 43, 394);
            Set(568, 582, 338, 394);
            Set(1431, 582, 338, 394);
            Set(1370, 582, 338, 394);
            Set(372, 300, 338, 2224);
            Set(371, 583, 338, 2220);
            Set(704, 307, 338, 394);
            Set(376, 26, 24, 394);
            Set(23, 20, 37, 394);
            Set(48, 582, 2222, 394);
            Set(1265, 582, 39, 394);
            Set(2326, 582, 338, 394);
            dmxsfo = array;
        }
        /// <summary>
        /// Immutable triple; its fields are set only by the constructor.
        /// </summary>
        private sealed class rdxeny
        {
            public readonly fkglps xebwhp;

            public readonly fkglpp xebwhq;

            public readonly fkglqt xebwhr;

            public rdxeny(fkglps addx, fkglpp addy, fkglqt addz)
            {
                xebwhp = addx;
                xebwhq = addy;
                xebwhr = addz;
            }
        }
    }
    internal sealed class fkglqi
    {
        public int qcbjxn;

        public fkgluh qcbjxo;

        /// <summary>
        /// The empty constructor leaves this list null, and the other two fields start at 0 and the
        /// type's default.
        /// </summary>
        public List<fkglsy> qcbjxp;
        public fkglqi()
        {
        }
    }
    internal static class fkglqu
    {
        public static bool vmxark(this fkglqt aded)
        {
            if (fkgozg.fmodpn(2222) <= (int)aded)
            {
                // Turns the comparison into 1 or 0 and checks it against fkgozg.fmodpn(1).
                return ((int)aded > fkgozg.fmodpn(2223) ? 1 : 0) == fkgozg.fmodpn(1);
            }
            return fkgozg.fmodpn(1) != 0;
        }
        public static bool vmxarl(this fkglqt adee)
        {
            if ((int)adee > fkgozg.fmodpn(31))
            {
                // The unsigned subtraction tests a range in one step. If the base were 10 and the
                // span 5, then 12 gives 2, which passes, while 9 wraps to uint.MaxValue and fails.
                if ((int)adee == fkgozg.fmodpn(583)
                    || (int)adee == fkgozg.fmodpn(371)
                    || (uint)((int)adee - fkgozg.fmodpn(2327)) <= (uint)fkgozg.fmodpn(5))
                {
                    return fkgozg.fmodpn(0) != 0;
                }
                return fkgozg.fmodpn(1) != 0;
            }
            // The same one-step range test, applied to a lower set of values.
            if ((uint)((int)adee - fkgozg.fmodpn(855)) <= (uint)fkgozg.fmodpn(7)
                || (uint)((int)adee - fkgozg.fmodpn(45)) <= (uint)fkgozg.fmodpn(0))
            {
                return fkgozg.fmodpn(0) != 0;
            }
            return fkgozg.fmodpn(1) != 0;
        }
    }
}
