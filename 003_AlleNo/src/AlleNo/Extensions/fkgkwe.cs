/*
 * Same chain step as fkgkwd's Loop, but with its own divisors, XOR keys and case layout. The
 * number is cut down by a modulo, and an outer state machine may XOR it with a lookup or forward
 * it early. An inner step machine then formats message, derives a hash from a remainder, and
 * either forwards to fkgkwf.Loop or returns fkgozg.fmodpn(1) != 0.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fkgkwe
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number = pointless_number % (ulong)((long)fkgozg.fmodpn(3998));
            // state starts from fkgmqm.arminl.xmyvsp(122); after each XOR with fkgozg.fmodpn(676)
            // it is shifted by +168, so only results from -168 to -165 reach cases 0 to 3.
            int state = fkgmqm.arminl.xmyvsp(122);
            for (; ; )
            {
                state ^= fkgozg.fmodpn(676);
                switch (state + 168)
                {
                    case 0:
                        state = -20;
                        continue;
                    case 1:
                        if (pointless_number % (ulong)((long)fkgozg.fmodpn(4000)) < (ulong)((long)fkgozg.fmodpn(20)))
                        {
                            state = fkgmqm.arminl.xmyvsp(119);
                            continue;
                        }
                        break;
                    case 2:
                        // Early exit: a reduced number at or above the looked-up bound skips the
                        // step machine and lets fkgkwf decide the result.
                        if (pointless_number >= (ulong)((long)fkgozg.fmodpn(3999)))
                        {
                            return fkgkwf.Loop(pointless_number, key, product, out message);
                        }
                        state = -19;
                        continue;
                    case 3:
                        // The XOR can move the number outside the range the earlier modulo left it
                        // in, and the remainder below is taken from this changed value.
                        pointless_number ^= (ulong)((long)fkgozg.fmodpn(4001));
                        break;
                    default:
                        state = fkgmqm.arminl.xmyvsp(122);
                        continue;
                }
                ulong remainder = pointless_number % (ulong)((long)fkgozg.fmodpn(1795));
                int step = fkgmqm.arminl.xmyvsp(118);
                for (; ; )
                {
                    step ^= fkgozg.fmodpn(676);
                    switch (step)
                    {
                        case -170:
                            if (string.Concat(hash.ToString(), fkgozf.fmodpk(517855)).ToArray().Count() >= fkgozg.fmodpn(6))
                            {
                                return fkgkwf.Loop(pointless_number, key, product, out message);
                            }
                            step = -18;
                            continue;
                        case -169:
                            message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                            step = -17;
                            continue;
                        case -168:
                            // Formats remainder with a looked-up format string and takes
                            // string.GetHashCode of the text; on runtimes that randomize string
                            // hashing per process, the hash, and so its digit count, can differ
                            // between runs.
                            hash = remainder.ToString(fkgozf.fmodpk(517860)).GetHashCode();
                            step = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(107);
                            continue;
                        case -167:
                            step = -19;
                            continue;
                        case -166:
                            message = string.Format(fkgozf.fmodpk(517862), pointless_number);
                            step = -29;
                            continue;
                        case -165:
                            return fkgozg.fmodpn(1) != 0;
                        default:
                            step = fkgmqm.arminl.xmyvsp(118);
                            continue;
                    }
                }
            }
        }
    }
}
