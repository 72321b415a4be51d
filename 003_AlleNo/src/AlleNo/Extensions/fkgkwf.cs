/*
 * Chain step between fkgkwe and fkgkwg. It reduces the number modulo one lookup and runs an outer
 * XOR state machine that can flip bits in the number or forward it. A step machine then formats
 * the number into message, hashes the text of a further remainder and compares the length of the
 * hash text with fkgozg.fmodpn(6). The result comes either from fkgkwg.Loop or from
 * fkgozg.fmodpn(1) != 0.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fkgkwf
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number = pointless_number % (ulong)((long)fkgozg.fmodpn(4002));
            int state = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(107);
            for (; ; )
            {
                state ^= fkgozg.fmodpn(673);
                switch (state + 173)
                {
                    case 0:
                        // Tests the number's remainder under one lookup against another. With a
                        // divisor of 100 and a bound of 10, 1234 (remainder 34) fails and breaks
                        // out to the step machine, while 1205 (remainder 5) moves state to -32.
                        if (pointless_number % (ulong)((long)fkgozg.fmodpn(4004)) < (ulong)((long)fkgozg.fmodpn(32)))
                        {
                            state = -32;
                            continue;
                        }
                        break;
                    case 1:
                        if (pointless_number >= (ulong)((long)fkgozg.fmodpn(4003)))
                        {
                            return fkgkwg.Loop(pointless_number, key, product, out message);
                        }
                        state = IronXL.Xml.Dml.CT_Camera.ifogww(68);
                        continue;
                    case 2:
                        state = -29;
                        continue;
                    case 3:
                        pointless_number ^= (ulong)((long)fkgozg.fmodpn(4005));
                        break;
                    default:
                        state = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(107);
                        continue;
                }
                // Computed once from the possibly XORed number; the step machine reads it only in
                // the hash case.
                ulong remainder = pointless_number % (ulong)((long)fkgozg.fmodpn(4006));
                int step = IronXL.Xml.Dml.CT_Camera.ifogww(68);
                for (; ; )
                {
                    step ^= fkgozg.fmodpn(758);
                    switch (step)
                    {
                        case -179:
                            step = -8;
                            continue;
                        case -178:
                            message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                            step = -25;
                            continue;
                        case -177:
                            // Formats the reduced number into a looked-up template; this is the
                            // only line where this method itself gives message a non-null value.
                            message = string.Format(fkgozf.fmodpk(517878), pointless_number);
                            step = -5;
                            continue;
                        case -176:
                            hash = remainder.ToString(fkgozf.fmodpk(517641)).GetHashCode();
                            step = IronXL.Xml.Wordprocessing.CT_TcMar.tsucrd(104);
                            continue;
                        case -175:
                            if (string.Concat(hash.ToString(), fkgozf.fmodpk(517643)).ToArray().Count() < fkgozg.fmodpn(6))
                            {
                                step = -6;
                                continue;
                            }
                            return fkgkwg.Loop(pointless_number, key, product, out message);
                        case -174:
                            return fkgozg.fmodpn(1) != 0;
                        default:
                            step = IronXL.Xml.Dml.CT_Camera.ifogww(68);
                            continue;
                    }
                }
            }
        }
    }
}
