/*
 * Contains four consecutive chain steps, fkgkwk through fkgkwn, the last of which calls
 * fkgkwo.Loop. Each step reduces its number modulo its own lookup and runs an outer XOR state
 * machine that can forward early when the reduced number reaches a bound, flip bits in it, or fall
 * through. An inner step machine then formats message, hashes a remainder's text, and forwards
 * when that text is long enough. The steps differ in lookup indices, XOR keys, case offsets and
 * case order.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fkgkwk
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            message = null;
            int hash = 0;
            // The number arriving here was already reduced by every earlier step, and this modulo
            // narrows it again by fkgozg.fmodpn(4022).
            pointless_number = pointless_number % (ulong)((long)fkgozg.fmodpn(4022));
            int state = IronXL.Xml.Dml.CT_Camera.ifogww(76);
            for (; ; )
            {
                state ^= fkgozg.fmodpn(758);
                // Offset +182 with XOR key fkgozg.fmodpn(758), the same key that drives fkgkwf's
                // inner machine and fkgkwg's outer one.
                switch (state + 182)
                {
                    case 0:
                        // Reaching this bound hands the call to fkgkwl at once, with message still
                        // null from this method.
                        if (pointless_number >= (ulong)((long)fkgozg.fmodpn(4023)))
                        {
                            return fkgkwl.Loop(pointless_number, key, product, out message);
                        }
                        state = -2;
                        continue;
                    case 1:
                        if (pointless_number % (ulong)((long)fkgozg.fmodpn(4024)) < (ulong)((long)fkgozg.fmodpn(32)))
                        {
                            state = IronXL.Xml.Dml.CT_Camera.ifogww(73);
                            continue;
                        }
                        break;
                    case 2:
                        state = -7;
                        continue;
                    case 3:
                        pointless_number ^= (ulong)((long)fkgozg.fmodpn(3468));
                        break;
                    default:
                        state = IronXL.Xml.Dml.CT_Camera.ifogww(76);
                        continue;
                }
                // remainder is fixed for the rest of the call, and later passes of the step loop
                // never recompute it.
                ulong remainder = pointless_number % (ulong)((long)fkgozg.fmodpn(355));
                int step = fkgozg.fmodpn(8);
                for (; ; )
                {
                    step ^= fkgozg.fmodpn(680);
                    switch (step)
                    {
                        case 171:
                            // The format string and GetHashCode make hash depend on both the
                            // remainder and the looked-up format text.
                            hash = remainder.ToString(fkgozf.fmodpk(517750)).GetHashCode();
                            step = 3;
                            continue;
                        case 172:
                            step = 1;
                            continue;
                        case 173:
                            message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                            step = 29;
                            continue;
                        case 174:
                            // Below the threshold, step is set to 2 and the machine keeps cycling;
                            // at or above it, fkgkwl decides.
                            if (string.Concat(hash.ToString(), fkgozf.fmodpk(517752)).ToArray().Count() < fkgozg.fmodpn(6))
                            {
                                step = 2;
                                continue;
                            }
                            return fkgkwl.Loop(pointless_number, key, product, out message);
                        case 175:
                            message = string.Format(fkgozf.fmodpk(517758), pointless_number);
                            // The next step comes from fkgozg.fmodpn(1), the same lookup the final
                            // case turns into the return value.
                            step = fkgozg.fmodpn(1);
                            continue;
                        case 176:
                            return fkgozg.fmodpn(1) != 0;
                        default:
                            step = fkgozg.fmodpn(8);
                            continue;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Step between fkgkwk and fkgkwm: modulo by fkgozg.fmodpn(4025), an outer machine keyed by
    /// fkgozg.fmodpn(667) with offset -176, and an inner machine on step with cases -180 to -175
    /// keyed by fkgozg.fmodpn(700).
    /// </summary>
    internal static class fkgkwl
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number = pointless_number % (ulong)((long)fkgozg.fmodpn(4025));
            int state = fkgozg.fmodpn(427);
            for (; ; )
            {
                state ^= fkgozg.fmodpn(667);
                // XOR results from 176 to 179 select cases 0 to 3; state restarts from
                // fkgozg.fmodpn(427) otherwise.
                switch (state - 176)
                {
                    case 0:
                        if (pointless_number >= (ulong)((long)fkgozg.fmodpn(4026)))
                        {
                            return fkgkwm.Loop(pointless_number, key, product, out message);
                        }
                        state = 26;
                        continue;
                    case 1:
                        // With a divisor of 40 and a bound of 25, 90 (remainder 10) sets state
                        // from fkgozg.fmodpn(391), while 75 (remainder 35) breaks out.
                        if (pointless_number % (ulong)((long)fkgozg.fmodpn(4027)) < (ulong)((long)fkgozg.fmodpn(25)))
                        {
                            state = fkgozg.fmodpn(391);
                            continue;
                        }
                        break;
                    case 2:
                        state = 25;
                        continue;
                    case 3:
                        pointless_number ^= (ulong)((long)fkgozg.fmodpn(4028));
                        break;
                    default:
                        state = fkgozg.fmodpn(427);
                        continue;
                }
                // Divides by fkgozg.fmodpn(3205); the result never exceeds that divisor minus one.
                ulong remainder = pointless_number % (ulong)((long)fkgozg.fmodpn(3205));
                int step = IronXL.Xml.Dml.CT_Camera.ifogww(76);
                for (; ; )
                {
                    step ^= fkgozg.fmodpn(700);
                    switch (step)
                    {
                        case -180:
                            hash = remainder.ToString(fkgozf.fmodpk(517521)).GetHashCode();
                            step = IronXL.Xml.Dml.CT_Camera.ifogww(74);
                            continue;
                        case -179:
                            // Forwards to fkgkwm when the text is long enough; a shorter one sets
                            // step to -29 and continues.
                            if (string.Concat(hash.ToString(), fkgozf.fmodpk(517523)).ToArray().Count() >= fkgozg.fmodpn(6))
                            {
                                return fkgkwm.Loop(pointless_number, key, product, out message);
                            }
                            step = -29;
                            continue;
                        case -178:
                            step = -3;
                            continue;
                        case -177:
                            message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                            step = -30;
                            continue;
                        case -176:
                            message = string.Format(fkgozf.fmodpk(517528), pointless_number);
                            step = -4;
                            continue;
                        case -175:
                            // Reached only if the step XORs land on -175, and returns a value that
                            // depends on the lookup alone, not on the input.
                            return fkgozg.fmodpn(1) != 0;
                        default:
                            step = IronXL.Xml.Dml.CT_Camera.ifogww(76);
                            continue;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Step between fkgkwl and fkgkwn, built like the others: modulo by fkgozg.fmodpn(4029), an
    /// outer machine keyed by fkgozg.fmodpn(709), and an inner machine keyed by fkgozg.fmodpn(673).
    /// </summary>
    internal static class fkgkwm
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number = pointless_number % (ulong)((long)fkgozg.fmodpn(4029));
            int state = IronXL.Xml.Dml.CT_Camera.ifogww(79);
            for (; ; )
            {
                state ^= fkgozg.fmodpn(709);
                // Offset +182 maps XOR results -182 to -179 onto the four cases.
                switch (state + 182)
                {
                    case 0:
                        if (pointless_number >= (ulong)((long)fkgozg.fmodpn(4030)))
                        {
                            return fkgkwn.Loop(pointless_number, key, product, out message);
                        }
                        state = -31;
                        continue;
                    case 1:
                        if (pointless_number % (ulong)((long)fkgozg.fmodpn(4031)) < (ulong)((long)fkgozg.fmodpn(6)))
                        {
                            state = -25;
                            continue;
                        }
                        break;
                    case 2:
                        // Reuses fkgmqm.arminl.xmyvsp(108), the lookup fkgkwi starts its outer
                        // machine from.
                        state = fkgmqm.arminl.xmyvsp(108);
                        continue;
                    case 3:
                        pointless_number ^= (ulong)((long)fkgozg.fmodpn(4032));
                        break;
                    default:
                        state = IronXL.Xml.Dml.CT_Camera.ifogww(79);
                        continue;
                }
                // remainder uses the number after the optional XOR from case 3, not the value
                // first reduced on entry.
                ulong remainder = pointless_number % (ulong)((long)fkgozg.fmodpn(4033));
                int step = fkgozg.fmodpn(427);
                for (; ; )
                {
                    step ^= fkgozg.fmodpn(673);
                    switch (step)
                    {
                        case 170:
                            message = string.Format(fkgozf.fmodpk(517547), pointless_number);
                            step = 26;
                            continue;
                        case 171:
                            // Forwarding here needs at least fkgozg.fmodpn(6) characters; for
                            // example, a hash of 123 with a one-character suffix gives four.
                            if (string.Concat(hash.ToString(), fkgozf.fmodpk(517562)).ToArray().Count() >= fkgozg.fmodpn(6))
                            {
                                return fkgkwn.Loop(pointless_number, key, product, out message);
                            }
                            step = 28;
                            continue;
                        case 172:
                            message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                            step = 25;
                            continue;
                        case 173:
                            hash = remainder.ToString(fkgozf.fmodpk(517571)).GetHashCode();
                            step = 29;
                            continue;
                        case 174:
                            step = fkgozg.fmodpn(391);
                            continue;
                        case 175:
                            // This is the direct result of fkgkwm; every other exit defers to
                            // fkgkwn.
                            return fkgozg.fmodpn(1) != 0;
                        default:
                            step = fkgozg.fmodpn(427);
                            continue;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Last step in the document: modulo by fkgozg.fmodpn(4034), an outer machine keyed by
    /// fkgozg.fmodpn(690) with offset +177, and forwarding to fkgkwo.Loop.
    /// </summary>
    internal static class fkgkwn
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number = pointless_number % (ulong)((long)fkgozg.fmodpn(4034));
            int state = fkgoyw.gvfngo(86);
            for (; ; )
            {
                state ^= fkgozg.fmodpn(690);
                // XOR results from -177 to -174 select cases; the others reset state to
                // fkgoyw.gvfngo(86).
                switch (state + 177)
                {
                    // Changes only the state, so the next XOR decides which case runs after it.
                    case 0:
                        state = -29;
                        continue;
                    case 1:
                        // Forwards to fkgkwo before any remainder test when the reduced number is
                        // at or above fkgozg.fmodpn(4035).
                        if (pointless_number >= (ulong)((long)fkgozg.fmodpn(4035)))
                        {
                            return fkgkwo.Loop(pointless_number, key, product, out message);
                        }
                        state = IronXL.Xml.Dml.CT_Camera.ifogww(77);
                        continue;
                    case 2:
                        // With a divisor of 20 and a bound of 9, 45 (remainder 5) sets state to
                        // -2, while 59 (remainder 19) breaks out to the step machine.
                        if (pointless_number % (ulong)((long)fkgozg.fmodpn(4036)) < (ulong)((long)fkgozg.fmodpn(9)))
                        {
                            state = -2;
                            continue;
                        }
                        break;
                    case 3:
                        pointless_number ^= (ulong)((long)fkgozg.fmodpn(4037));
                        break;
                    default:
                        state = fkgoyw.gvfngo(86);
                        continue;
                }
                // Divides by fkgozg.fmodpn(687), an index also used as an XOR key elsewhere in
                // this chain, so the two roles share that table entry.
                ulong remainder = pointless_number % (ulong)((long)fkgozg.fmodpn(687));
                int step = fkgozg.fmodpn(4);
                for (; ; )
                {
                    step ^= fkgozg.fmodpn(673);
                    switch (step)
                    {
                        case 176:
                            // Hash text plus suffix at or above the threshold forwards; below it,
                            // step becomes 2 and the loop continues.
                            if (string.Concat(hash.ToString(), fkgozf.fmodpk(517573)).ToArray().Count() >= fkgozg.fmodpn(6))
                            {
                                return fkgkwo.Loop(pointless_number, key, product, out message);
                            }
                            step = 2;
                            continue;
                        case 177:
                            step = 7;
                            continue;
                        case 178:
                            message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                            step = 3;
                            continue;
                        case 179:
                            hash = remainder.ToString(fkgozf.fmodpk(517578)).GetHashCode();
                            step = 6;
                            continue;
                        case 180:
                            message = string.Format(fkgozf.fmodpk(517580), pointless_number);
                            step = 4;
                            continue;
                        case 181:
                            // The only non-forwarding exit of fkgkwn; the number, key and product
                            // have no bearing on its value.
                            return fkgozg.fmodpn(1) != 0;
                        default:
                            step = fkgozg.fmodpn(4);
                            continue;
                    }
                }
            }
        }
    }
}
