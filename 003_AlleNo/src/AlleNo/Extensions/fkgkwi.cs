/*
 * Chain step between fkgkwh and fkgkwj. The incoming number is reduced modulo fkgozg.fmodpn(4014).
 * An outer machine XORing with fkgozg.fmodpn(700) then chooses among a remainder test, an early
 * forward, a bit flip and a plain state change. Once it breaks out, an inner machine on step
 * formats message, hashes a second remainder and either forwards or returns fkgozg.fmodpn(1) != 0.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fkgkwi
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number = pointless_number % (ulong)((long)fkgozg.fmodpn(4014));
            int state = fkgmqm.arminl.xmyvsp(108);
            for (; ; )
            {
                state ^= fkgozg.fmodpn(700);
                // A +172 offset maps XOR results -172 to -169 onto cases 0 to 3; any other result
                // resets state to its start value.
                switch (state + 172)
                {
                    case 0:
                        if (pointless_number % (ulong)((long)fkgozg.fmodpn(3992)) < (ulong)((long)fkgozg.fmodpn(26)))
                        {
                            state = -28;
                            continue;
                        }
                        break;
                    case 1:
                        // A reduced number at or above fkgozg.fmodpn(4015) goes straight to
                        // fkgkwj, before remainder or hash exist.
                        if (pointless_number >= (ulong)((long)fkgozg.fmodpn(4015)))
                        {
                            return fkgkwj.Loop(pointless_number, key, product, out message);
                        }
                        state = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(111);
                        continue;
                    case 2:
                        state = -27;
                        continue;
                    case 3:
                        pointless_number ^= (ulong)((long)fkgozg.fmodpn(4016));
                        break;
                    default:
                        state = fkgmqm.arminl.xmyvsp(108);
                        continue;
                }
                ulong remainder = pointless_number % (ulong)((long)fkgozg.fmodpn(4017));
                int step = fkgozg.fmodpn(8);
                for (; ; )
                {
                    step ^= fkgozg.fmodpn(667);
                    // Unlike the outer switch, step is matched directly against 169 to 174; the
                    // small values each case assigns lead to another case only if their XOR with
                    // fkgozg.fmodpn(667) falls in that range.
                    switch (step)
                    {
                        case 169:
                            message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                            step = 5;
                            continue;
                        case 170:
                            message = string.Format(fkgozf.fmodpk(517700), pointless_number);
                            step = 2;
                            continue;
                        case 171:
                            if (string.Concat(hash.ToString(), fkgozf.fmodpk(517716)).ToArray().Count() >= fkgozg.fmodpn(6))
                            {
                                return fkgkwj.Loop(pointless_number, key, product, out message);
                            }
                            step = 1;
                            continue;
                        case 172:
                            step = 7;
                            continue;
                        case 173:
                            // Hashes the decimal text of the remainder under a looked-up format;
                            // string.GetHashCode can be negative, and the minus sign then counts
                            // toward the length test.
                            hash = remainder.ToString(fkgozf.fmodpk(517725)).GetHashCode();
                            step = 0;
                            continue;
                        case 174:
                            return fkgozg.fmodpn(1) != 0;
                        default:
                            step = fkgozg.fmodpn(8);
                            continue;
                    }
                }
            }
        }
    }
}
