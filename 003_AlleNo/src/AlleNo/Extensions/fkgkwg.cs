/*
 * Holds two consecutive chain steps: fkgkwg.Loop forwards to fkgkwh.Loop, which forwards to
 * fkgkwi.Loop. Each takes the number the previous step reduced and reduces it again modulo its own
 * lookup. Each then drives an outer and an inner XOR state machine whose case values depend on
 * fkgozg.fmodpn results. Either a bound check or a hash-length check sends the call on with key,
 * product and the out message unchanged, or the method returns fkgozg.fmodpn(1) != 0.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fkgkwg
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number = pointless_number % (ulong)((long)fkgozg.fmodpn(4007));
            // The start state and the XOR key both come from fkgozg.fmodpn, so which of cases 0 to
            // 3 runs first is set by those table values, not by the input.
            int state = fkgozg.fmodpn(0);
            for (; ; )
            {
                state ^= fkgozg.fmodpn(758);
                switch (state - 180)
                {
                    case 0:
                        // Checked before any other work in this case, so a reduced number that
                        // reaches the bound goes to fkgkwh before this method sets message.
                        if (pointless_number >= (ulong)((long)fkgozg.fmodpn(4008)))
                        {
                            return fkgkwh.Loop(pointless_number, key, product, out message);
                        }
                        state = 0;
                        continue;
                    case 1:
                        if (pointless_number % (ulong)((long)fkgozg.fmodpn(21)) < (ulong)((long)fkgozg.fmodpn(22)))
                        {
                            state = fkgozg.fmodpn(5);
                            continue;
                        }
                        break;
                    case 2:
                        state = 3;
                        continue;
                    case 3:
                        // Flips bits of the reduced number with a lookup; break then leads
                        // straight to computing remainder from the flipped value.
                        pointless_number ^= (ulong)((long)fkgozg.fmodpn(4009));
                        break;
                    default:
                        state = fkgozg.fmodpn(0);
                        continue;
                }
                // remainder stays below its looked-up divisor and is read only when the hash is
                // built.
                ulong remainder = pointless_number % (ulong)((long)fkgozg.fmodpn(4010));
                int step = fkgozg.fmodpn(47);
                for (; ; )
                {
                    step ^= fkgozg.fmodpn(690);
                    switch (step)
                    {
                        case 179:
                            message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                            step = fkgozg.fmodpn(24);
                            continue;
                        case 180:
                            // Forwards when the hash text plus suffix has at least
                            // fkgozg.fmodpn(6) characters; with a threshold of 8 and a
                            // two-character suffix, the hash text needs six or more characters,
                            // counting any minus sign.
                            if (string.Concat(hash.ToString(), fkgozf.fmodpk(517648)).ToArray().Count() >= fkgozg.fmodpn(6))
                            {
                                return fkgkwh.Loop(pointless_number, key, product, out message);
                            }
                            // A hash text that is too short does not end the method; step moves on
                            // and the machine keeps cycling.
                            step = 25;
                            continue;
                        case 181:
                            message = string.Format(fkgozf.fmodpk(517657), pointless_number);
                            step = 31;
                            continue;
                        case 182:
                            hash = remainder.ToString(fkgozf.fmodpk(517672)).GetHashCode();
                            step = 24;
                            continue;
                        case 183:
                            step = 27;
                            continue;
                        case 184:
                            return fkgozg.fmodpn(1) != 0;
                        default:
                            step = fkgozg.fmodpn(47);
                            continue;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Next step after fkgkwg, built the same way: a modulo by fkgozg.fmodpn(4011), an outer
    /// machine offset by +180 after XOR with fkgozg.fmodpn(675), an inner machine on step with
    /// cases -172 to -167, and onward calls to fkgkwi.Loop.
    /// </summary>
    internal static class fkgkwh
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number = pointless_number % (ulong)((long)fkgozg.fmodpn(4011));
            int state = IronXL.Xml.Dml.CT_Camera.ifogww(74);
            for (; ; )
            {
                state ^= fkgozg.fmodpn(675);
                // Only XOR results from -180 to -177 select a case; cases 0 and 2 just reassign
                // state and continue, so they steer the next XOR rather than do work.
                switch (state + 180)
                {
                    case 0:
                        if (pointless_number >= (ulong)((long)fkgozg.fmodpn(4012)))
                        {
                            return fkgkwi.Loop(pointless_number, key, product, out message);
                        }
                        state = IronXL.Xml.Dml.CT_Camera.ifogww(76);
                        continue;
                    case 1:
                        if (pointless_number % (ulong)((long)fkgozg.fmodpn(3472)) < (ulong)((long)fkgozg.fmodpn(20)))
                        {
                            state = -3;
                            continue;
                        }
                        break;
                    case 2:
                        state = -4;
                        continue;
                    case 3:
                        pointless_number ^= (ulong)((long)fkgozg.fmodpn(4013));
                        break;
                    default:
                        state = IronXL.Xml.Dml.CT_Camera.ifogww(74);
                        continue;
                }
                // remainder comes from the value left after the optional XOR and feeds only the
                // hash step.
                ulong remainder = pointless_number % (ulong)((long)fkgozg.fmodpn(3825));
                int step = fkgmqm.arminl.xmyvsp(122);
                for (; ; )
                {
                    step ^= fkgozg.fmodpn(673);
                    switch (step)
                    {
                        case -172:
                            step = -30;
                            continue;
                        case -171:
                            message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                            step = -17;
                            continue;
                        case -170:
                            message = string.Format(fkgozf.fmodpk(517674), pointless_number);
                            step = IronXL.Xml.Dml.CT_Camera.ifogww(81);
                            continue;
                        case -169:
                            if (string.Concat(hash.ToString(), fkgozf.fmodpk(517693)).ToArray().Count() < fkgozg.fmodpn(6))
                            {
                                step = -32;
                                continue;
                            }
                            return fkgkwi.Loop(pointless_number, key, product, out message);
                        case -168:
                            hash = remainder.ToString(fkgozf.fmodpk(517698)).GetHashCode();
                            step = -31;
                            continue;
                        case -167:
                            // The only exit that does not forward; its value depends solely on the
                            // lookup fkgozg.fmodpn(1), not on the number, key or product.
                            return fkgozg.fmodpn(1) != 0;
                        default:
                            step = fkgmqm.arminl.xmyvsp(122);
                            continue;
                    }
                }
            }
        }
    }
}
