/*
 * Ten static generic classes form a chain of Loop methods, each taking a number, three values it
 * passes along unchanged, and an out message. Each Loop reduces the number modulo a value from
 * gfviii.cnjjhw, then runs a switch-driven loop that may flip bits of the number with XOR, leave
 * the loop, or hand the call to the next class. After that it takes a second remainder as seed and
 * runs another switch loop that may fill Message, hash the formatted seed, hand off again, or
 * return a bool. Handoffs go from gfvgxl through gfvgxm, gfvgxn, gfvgxo, gfvgxp, gfvgxq, gfvgxr,
 * gfvgxs, gfvgxt and gfvgxu on to gfvgxv, with the current number, the same Key, Product, assembly
 * and TLicense. No class declares fields, so calls share nothing beyond their arguments.
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// First link of the chain. TLicense is never used in the body except to pick the matching
    /// gfvgxm instantiation, so the constraint exists to satisfy the identical constraint on the
    /// next class.
    /// </summary>
    internal static class gfvgxl<TLicense> where TLicense : gfvgww, new()
    {
        /// <summary>
        /// The result comes either from a later link, when a handoff check passes, or from the
        /// nonzero test at the end of the second loop. Key, Product and AssemblyBeingLicensed are
        /// never read here, only forwarded.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            // Message is an out parameter and must be assigned before any return. Clearing it
            // first means a direct return that skips the formatting case yields null.
            Message = null;
            int hash = 0;
            // The int from cnjjhw is cast to long before ulong, so a negative result sign-extends
            // to a divisor near 2^64 and leaves small numbers unchanged. A zero result would throw
            // DivideByZeroException.
            pointless_number %= (ulong)(long)gfviii.cnjjhw(2874);
            // The first loop keeps its position in state. Each pass XORs state with cnjjhw(174)
            // and picks the case from the result minus 107, so case 0 runs when the XOR gives 107
            // and case 3 when it gives 110.
            int state = gfviii.cnjjhw(23);
            bool seeded = false;
            while (!seeded)
            {
                // The XOR is applied at the top of every pass, so a value stored by a case is
                // XORed again before it is matched. For example, state = 4 in case 0 reaches case
                // 3 only if 4 ^ cnjjhw(174) equals 110.
                state ^= gfviii.cnjjhw(174);
                switch (state - 107)
                {
                    case 0:
                        // Exit without flipping bits when the remainder reaches the cnjjhw(4)
                        // threshold; otherwise the stored state steers the next pass.
                        if (pointless_number % (ulong)(long)gfviii.cnjjhw(2876) >= (ulong)(long)gfviii.cnjjhw(4))
                            seeded = true;
                        else
                            state = 4;
                        break;
                    case 1:
                        state = 6;
                        break;
                    case 2:
                        // The handoff test uses the already reduced number. When it passes, gfvgxm
                        // supplies both the result and Message, and nothing after this line runs.
                        if (pointless_number >= (ulong)(long)gfviii.cnjjhw(2875))
                            return gfvgxm<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        state = gfviii.cnjjhw(0);
                        break;
                    case 3:
                        // XOR can push the number above the bound set by the first modulo, which
                        // is why seed takes a fresh remainder below.
                        pointless_number ^= (ulong)gfviii.cnjjhw(2877);
                        seeded = true;
                        break;
                    default:
                        // Restoring the start value makes the next pass recompute the same XOR as
                        // the very first pass.
                        state = gfviii.cnjjhw(23);
                        break;
                }
            }
            // seed is fixed once the first loop ends and is read only by the hash case.
            ulong seed = pointless_number % (ulong)(long)gfviii.cnjjhw(2839);
            // The second loop uses phase the same way, but matches phase ^ cnjjhw(160) directly
            // against the labels 115 to 119, with no offset.
            int phase = gfviii.cnjjhw(6);
            while (true)
            {
                phase ^= gfviii.cnjjhw(160);
                switch (phase)
                {
                    case 115:
                        phase = 1;
                        break;
                    case 116:
                        // The format string comes from gfviil.cnjjig and receives the number as
                        // argument zero. A format item beyond {0} would throw FormatException.
                        Message = string.Format(gfviil.cnjjig("", 60028), pointless_number);
                        phase = 5;
                        break;
                    case 117:
                        // This test depends only on how many characters hash prints, including any
                        // minus sign, plus the suffix length. If it runs before case 118, hash is
                        // still 0 and prints one character.
                        if (string.Concat(hash.ToString(), gfviil.cnjjig("", 61876)).Length >= gfviii.cnjjhw(5))
                            return gfvgxm<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        phase = 6;
                        break;
                    case 118:
                        // The ulong is printed with a numeric format string from gfviil.cnjjig and
                        // then hashed. The hash is read only by the length test in case 117.
                        hash = seed.ToString(gfviil.cnjjig("", 62825)).GetHashCode();
                        phase = gfviii.cnjjhw(23);
                        break;
                    case 119:
                        // The int is turned into a bool by a nonzero test. The expression uses
                        // none of the method's arguments.
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        // The unmatched phase goes back to its start value, as the first loop does
                        // with state.
                        phase = gfviii.cnjjhw(6);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Second link, reached from gfvgxl. It has the same two-loop shape with its own constants and
    /// forwards to gfvgxn.
    /// </summary>
    internal static class gfvgxm<TLicense> where TLicense : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int hash = 0;
            // For a divisor d between 1 and int.MaxValue, the remainder is at most d - 1. That
            // bound limits what the case 0 comparison can see.
            pointless_number %= (ulong)(long)gfviii.cnjjhw(2878);
            int state = gfviii.cnjjhw(23);
            bool seeded = false;
            while (!seeded)
            {
                // Cases 0 to 3 correspond to state ^ cnjjhw(267) equal to 113 through 116.
                state ^= gfviii.cnjjhw(267);
                switch (state - 113)
                {
                    case 0:
                        // The handoff comes before any XOR in this class, so gfvgxn receives the
                        // number exactly as the first modulo left it.
                        if (pointless_number >= (ulong)(long)gfviii.cnjjhw(2879))
                            return gfvgxn<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        state = 5;
                        break;
                    case 1:
                        state = 4;
                        break;
                    case 2:
                        // The exit here compares a remainder modulo cnjjhw(2880) against
                        // cnjjhw(13). Staying sets state to cnjjhw(4), which is XORed again on the
                        // next pass.
                        if (pointless_number % (ulong)(long)gfviii.cnjjhw(2880) >= (ulong)(long)gfviii.cnjjhw(13))
                            seeded = true;
                        else
                            state = gfviii.cnjjhw(4);
                        break;
                    case 3:
                        // The number is flipped with cnjjhw(2881) and the loop ends on the same
                        // pass.
                        pointless_number ^= (ulong)gfviii.cnjjhw(2881);
                        seeded = true;
                        break;
                    default:
                        state = gfviii.cnjjhw(23);
                        break;
                }
            }
            ulong seed = pointless_number % (ulong)(long)gfviii.cnjjhw(2882);
            // The start value comes from SerToCrtRecord.prxies, and the labels run from -110 to
            // -106. The XOR with cnjjhw(170) must therefore give a negative int for any case to
            // match.
            int phase = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(14);
            while (true)
            {
                phase ^= gfviii.cnjjhw(170);
                switch (phase)
                {
                    case -110:
                        // The message reflects the number after any XOR in the first loop, not the
                        // value passed in.
                        Message = string.Format(gfviil.cnjjig("", 62652), pointless_number);
                        phase = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(21);
                        break;
                    case -109:
                        // The hash is stored for the -107 test. The next stored phase, -4, is
                        // XORed with cnjjhw(170) before it is matched.
                        hash = seed.ToString(gfviil.cnjjig("", 62027)).GetHashCode();
                        phase = -4;
                        break;
                    case -108:
                        phase = -3;
                        break;
                    case -107:
                        // As in gfvgxl, the check sees only the digit count of hash plus the
                        // length of a decoded suffix. Passing it hands the call to gfvgxn.
                        if (string.Concat(hash.ToString(), gfviil.cnjjig("", 59381)).Length >= gfviii.cnjjhw(5))
                            return gfvgxn<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        phase = -5;
                        break;
                    case -106:
                        // This is the only return in this class that does not come from a later
                        // link.
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        phase = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(14);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Third link. Its first loop starts from cnjjhw(6) and XORs with cnjjhw(140). It forwards to
    /// gfvgxo.
    /// </summary>
    internal static class gfvgxn<TLicense> where TLicense : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int hash = 0;
            // The number is reduced by cnjjhw(2883). The result feeds both the handoff test and
            // the seed.
            pointless_number %= (ulong)(long)gfviii.cnjjhw(2883);
            int state = gfviii.cnjjhw(6);
            bool seeded = false;
            while (!seeded)
            {
                state ^= gfviii.cnjjhw(140);
                // Matched values are state ^ cnjjhw(140) from 113 to 116, so case 1 runs at 114.
                switch (state - 113)
                {
                    case 0:
                        // Passing this check forwards to gfvgxo with the current number, skipping
                        // both the seed step and the second loop.
                        if (pointless_number >= (ulong)(long)gfviii.cnjjhw(2884))
                            return gfvgxo<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        state = 7;
                        break;
                    case 1:
                        // The exit threshold is cnjjhw(3) against a remainder modulo cnjjhw(2885).
                        // Storing 1 means the next match is 1 ^ cnjjhw(140).
                        if (pointless_number % (ulong)(long)gfviii.cnjjhw(2885) >= (ulong)(long)gfviii.cnjjhw(3))
                            seeded = true;
                        else
                            state = 1;
                        break;
                    case 2:
                        state = 6;
                        break;
                    case 3:
                        // The bits are flipped with cnjjhw(2886) before seed is taken, so seed is
                        // derived from the flipped number.
                        pointless_number ^= (ulong)gfviii.cnjjhw(2886);
                        seeded = true;
                        break;
                    default:
                        state = gfviii.cnjjhw(6);
                        break;
                }
            }
            ulong seed = pointless_number % (ulong)(long)gfviii.cnjjhw(2887);
            // phase starts at cnjjhw(65) and is XORed with cnjjhw(295). It matches 104 to 108.
            int phase = gfviii.cnjjhw(65);
            while (true)
            {
                phase ^= gfviii.cnjjhw(295);
                switch (phase)
                {
                    case 104:
                        phase = 28;
                        break;
                    case 105:
                        // Message receives the number in its current form. The value passed in is
                        // not kept anywhere.
                        Message = string.Format(gfviil.cnjjig("", 60362), pointless_number);
                        phase = 24;
                        break;
                    case 106:
                        // This length test is the second and last handoff point to gfvgxo in this
                        // method.
                        if (string.Concat(hash.ToString(), gfviil.cnjjig("", 60267)).Length >= gfviii.cnjjhw(5))
                            return gfvgxo<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        phase = gfviii.cnjjhw(78);
                        break;
                    case 107:
                        // The hash step must run before case 106 for the test to see anything
                        // other than 0.
                        hash = seed.ToString(gfviil.cnjjig("", 60893)).GetHashCode();
                        phase = 30;
                        break;
                    case 108:
                        // The bool is derived from cnjjhw(1) alone, as in every other link.
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        phase = gfviii.cnjjhw(65);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Fourth link, forwarding to gfvgxp. Its loops draw start values from cnjjhw and
    /// DataItemRecord.ppntgc.
    /// </summary>
    internal static class gfvgxo<TLicense> where TLicense : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int hash = 0;
            pointless_number %= (ulong)(long)gfviii.cnjjhw(2888);
            // Each pass subtracts 107 from state ^ cnjjhw(135), so labels 0 to 3 stand for XOR
            // results 107 to 110.
            int state = gfviii.cnjjhw(78);
            bool seeded = false;
            while (!seeded)
            {
                state ^= gfviii.cnjjhw(135);
                switch (state - 107)
                {
                    case 0:
                        // The stored value is cnjjhw(71), which is XORed with cnjjhw(135) on the
                        // next pass.
                        state = gfviii.cnjjhw(71);
                        break;
                    case 1:
                        // The divisor comes from cnjjhw(200) and the threshold from cnjjhw(28).
                        // Reaching the threshold ends the loop with the number unflipped.
                        if (pointless_number % (ulong)(long)gfviii.cnjjhw(200) >= (ulong)(long)gfviii.cnjjhw(28))
                            seeded = true;
                        else
                            state = 30;
                        break;
                    case 2:
                        // When the reduced number reaches cnjjhw(2889), gfvgxp's answer becomes
                        // this method's answer.
                        if (pointless_number >= (ulong)(long)gfviii.cnjjhw(2889))
                            return gfvgxp<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        state = 28;
                        break;
                    case 3:
                        // XOR with cnjjhw(2890), then the loop ends immediately.
                        pointless_number ^= (ulong)gfviii.cnjjhw(2890);
                        seeded = true;
                        break;
                    default:
                        state = gfviii.cnjjhw(78);
                        break;
                }
            }
            // This second remainder, modulo cnjjhw(2891), is taken after any XOR from case 3.
            ulong seed = pointless_number % (ulong)(long)gfviii.cnjjhw(2891);
            // phase starts from DataItemRecord.ppntgc(46), and the labels -112 to -108 require a
            // negative XOR result.
            int phase = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(46);
            while (true)
            {
                phase ^= gfviii.cnjjhw(267);
                switch (phase)
                {
                    case -112:
                        // The number is formatted with a decoded pattern, and phase is set to -30
                        // for the next pass.
                        Message = string.Format(gfviil.cnjjig("", 58564), pointless_number);
                        phase = -30;
                        break;
                    case -111:
                        phase = -25;
                        break;
                    case -110:
                        hash = seed.ToString(gfviil.cnjjig("", 58133)).GetHashCode();
                        // The next phase comes from gfvgvm.ctkeum(41), which is XORed with
                        // cnjjhw(267) before matching.
                        phase = gfvgvm.ctkeum(41);
                        break;
                    case -109:
                        // Passing this test forwards to gfvgxp. Failing it stores -26.
                        if (string.Concat(hash.ToString(), gfviil.cnjjig("", 63258)).Length >= gfviii.cnjjhw(5))
                            return gfvgxp<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        phase = -26;
                        break;
                    case -108:
                        // The direct return is the same expression used by every link.
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        phase = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(46);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Fifth link, forwarding to gfvgxq. Its first loop offsets by 105 after XOR with cnjjhw(185).
    /// </summary>
    internal static class gfvgxp<TLicense> where TLicense : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int hash = 0;
            // The divisor here is cnjjhw(2892), and each link uses its own divisor for this first
            // reduction.
            pointless_number %= (ulong)(long)gfviii.cnjjhw(2892);
            int state = gfviii.cnjjhw(6);
            bool seeded = false;
            while (!seeded)
            {
                state ^= gfviii.cnjjhw(185);
                switch (state - 105)
                {
                    case 0:
                        // Exit needs the remainder modulo cnjjhw(2894) to reach cnjjhw(3).
                        // Otherwise state becomes 3, to be XORed on the next pass.
                        if (pointless_number % (ulong)(long)gfviii.cnjjhw(2894) >= (ulong)(long)gfviii.cnjjhw(3))
                            seeded = true;
                        else
                            state = 3;
                        break;
                    case 1:
                        state = 5;
                        break;
                    case 2:
                        // The handoff threshold is cnjjhw(2893), compared with the reduced number
                        // and not with a remainder.
                        if (pointless_number >= (ulong)(long)gfviii.cnjjhw(2893))
                            return gfvgxq<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        state = 6;
                        break;
                    case 3:
                        // Flipping bits here is the only change to the number after the first
                        // modulo.
                        pointless_number ^= (ulong)gfviii.cnjjhw(2895);
                        seeded = true;
                        break;
                    default:
                        state = gfviii.cnjjhw(6);
                        break;
                }
            }
            // seed uses cnjjhw(2792) as its divisor and is read only by case 109.
            ulong seed = pointless_number % (ulong)(long)gfviii.cnjjhw(2792);
            int phase = gfviii.cnjjhw(5);
            while (true)
            {
                // Matches run from 107 to 111 on phase ^ cnjjhw(184), starting from cnjjhw(5).
                phase ^= gfviii.cnjjhw(184);
                switch (phase)
                {
                    case 107:
                        phase = 5;
                        break;
                    case 108:
                        // Message is set here but can still be replaced if a later handoff passes.
                        Message = string.Format(gfviil.cnjjig("", 59723), pointless_number);
                        phase = 1;
                        break;
                    case 109:
                        // After hashing, phase becomes cnjjhw(1), and that value is XORed before
                        // the next match.
                        hash = seed.ToString(gfviil.cnjjig("", 62146)).GetHashCode();
                        phase = gfviii.cnjjhw(1);
                        break;
                    case 110:
                        // The suffix length and the digit count of hash decide the forward to
                        // gfvgxq.
                        if (string.Concat(hash.ToString(), gfviil.cnjjig("", 59763)).Length >= gfviii.cnjjhw(5))
                            return gfvgxq<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        phase = 2;
                        break;
                    case 111:
                        // The return does not depend on hash, seed or the number.
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        phase = gfviii.cnjjhw(5);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Sixth link, forwarding to gfvgxr. Its first loop adds 110 to the XOR result instead of
    /// subtracting.
    /// </summary>
    internal static class gfvgxq<TLicense> where TLicense : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int hash = 0;
            pointless_number %= (ulong)(long)gfviii.cnjjhw(2896);
            // Because the switch adds 110, the cases match state ^ cnjjhw(295) equal to -110
            // through -107.
            int state = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(49);
            bool seeded = false;
            while (!seeded)
            {
                state ^= gfviii.cnjjhw(295);
                switch (state + 110)
                {
                    case 0:
                        // A negative state is stored here, and it is matched only after the next
                        // XOR.
                        state = -26;
                        break;
                    case 1:
                        // The remainder modulo cnjjhw(2898) is checked against cnjjhw(4). The loop
                        // stays when it falls short.
                        if (pointless_number % (ulong)(long)gfviii.cnjjhw(2898) >= (ulong)(long)gfviii.cnjjhw(4))
                            seeded = true;
                        else
                            state = -31;
                        break;
                    case 2:
                        // At or above cnjjhw(2897), the call passes to gfvgxr.
                        if (pointless_number >= (ulong)(long)gfviii.cnjjhw(2897))
                            return gfvgxr<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        state = -25;
                        break;
                    case 3:
                        // The bits are flipped with cnjjhw(2899), and the first loop stops.
                        pointless_number ^= (ulong)gfviii.cnjjhw(2899);
                        seeded = true;
                        break;
                    default:
                        state = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(49);
                        break;
                }
            }
            ulong seed = pointless_number % (ulong)(long)gfviii.cnjjhw(2900);
            // The second loop returns to positive labels, 115 to 119, after XOR with cnjjhw(170).
            int phase = gfviii.cnjjhw(66);
            while (true)
            {
                phase ^= gfviii.cnjjhw(170);
                switch (phase)
                {
                    case 115:
                        phase = 26;
                        break;
                    case 116:
                        // The argument is the number after the first loop's changes.
                        Message = string.Format(gfviil.cnjjig("", 59615), pointless_number);
                        phase = 30;
                        break;
                    case 117:
                        // The hash result is kept for the case 118 test. The next phase comes from
                        // cnjjhw(65).
                        hash = seed.ToString(gfviil.cnjjig("", 59476)).GetHashCode();
                        phase = gfviii.cnjjhw(65);
                        break;
                    case 118:
                        // Passing the length test forwards to gfvgxr, which replaces Message
                        // through its own out parameter.
                        if (string.Concat(hash.ToString(), gfviil.cnjjig("", 59239)).Length >= gfviii.cnjjhw(5))
                            return gfvgxr<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        phase = 29;
                        break;
                    case 119:
                        // Without a handoff, the method ends here.
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        phase = gfviii.cnjjhw(66);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Seventh link, forwarding to gfvgxs. Here the handoff sits in case 1 rather than case 0 or 2.
    /// </summary>
    internal static class gfvgxr<TLicense> where TLicense : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int hash = 0;
            pointless_number %= (ulong)(long)gfviii.cnjjhw(2901);
            // The first loop starts from cnjjhw(80) and is XORed with cnjjhw(170) each pass,
            // matching 111 to 114.
            int state = gfviii.cnjjhw(80);
            bool seeded = false;
            while (!seeded)
            {
                state ^= gfviii.cnjjhw(170);
                switch (state - 111)
                {
                    case 0:
                        // The exit test uses cnjjhw(9) as its threshold. Otherwise state becomes
                        // cnjjhw(71).
                        if (pointless_number % (ulong)(long)gfviii.cnjjhw(2903) >= (ulong)(long)gfviii.cnjjhw(9))
                            seeded = true;
                        else
                            state = gfviii.cnjjhw(71);
                        break;
                    case 1:
                        // The number, bounded by cnjjhw(2901), is compared against cnjjhw(2902)
                        // for the forward to gfvgxs.
                        if (pointless_number >= (ulong)(long)gfviii.cnjjhw(2902))
                            return gfvgxs<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        state = 6;
                        break;
                    case 2:
                        state = 24;
                        break;
                    case 3:
                        // The XOR mask is cnjjhw(2904).
                        pointless_number ^= (ulong)gfviii.cnjjhw(2904);
                        seeded = true;
                        break;
                    default:
                        state = gfviii.cnjjhw(80);
                        break;
                }
            }
            // seed is reduced by cnjjhw(2866).
            ulong seed = pointless_number % (ulong)(long)gfviii.cnjjhw(2866);
            // phase starts from SerToCrtRecord.prxies(27) and must XOR to a value from -116 to
            // -112.
            int phase = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(27);
            while (true)
            {
                phase ^= gfviii.cnjjhw(140);
                switch (phase)
                {
                    case -116:
                        // The switch matches by value, so listing the hash case first does not
                        // make it run first.
                        hash = seed.ToString(gfviil.cnjjig("", 63319)).GetHashCode();
                        phase = -8;
                        break;
                    case -115:
                        // If this runs before case -116, the test sees an unhashed 0.
                        if (string.Concat(hash.ToString(), gfviil.cnjjig("", 62526)).Length >= gfviii.cnjjhw(5))
                            return gfvgxs<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        phase = -5;
                        break;
                    case -114:
                        // The format result replaces the null set at entry.
                        Message = string.Format(gfviil.cnjjig("", 63131), pointless_number);
                        phase = -27;
                        break;
                    case -113:
                        phase = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(14);
                        break;
                    case -112:
                        // This is the direct result, reached only when no handoff passes.
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        phase = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(27);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Eighth link, forwarding to gfvgxt. Its start values come from SeedWrapEngine.gbqrlh.
    /// </summary>
    internal static class gfvgxs<TLicense> where TLicense : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int hash = 0;
            pointless_number %= (ulong)(long)gfviii.cnjjhw(2905);
            // The cases match when state ^ cnjjhw(208) equals -112 through -109.
            int state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(28);
            bool seeded = false;
            while (!seeded)
            {
                state ^= gfviii.cnjjhw(208);
                switch (state + 112)
                {
                    case 0:
                        // The threshold is cnjjhw(6) against a remainder modulo cnjjhw(2907).
                        // Staying stores -1.
                        if (pointless_number % (ulong)(long)gfviii.cnjjhw(2907) >= (ulong)(long)gfviii.cnjjhw(6))
                            seeded = true;
                        else
                            state = -1;
                        break;
                    case 1:
                        state = -3;
                        break;
                    case 2:
                        // This handoff compares the reduced number with cnjjhw(2906).
                        if (pointless_number >= (ulong)(long)gfviii.cnjjhw(2906))
                            return gfvgxt<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(24);
                        break;
                    case 3:
                        // The bits are flipped by cnjjhw(2908), and the first loop ends.
                        pointless_number ^= (ulong)gfviii.cnjjhw(2908);
                        seeded = true;
                        break;
                    default:
                        state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(28);
                        break;
                }
            }
            ulong seed = pointless_number % (ulong)(long)gfviii.cnjjhw(2909);
            // The labels -104 to -100 are reached through phase ^ cnjjhw(160).
            int phase = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(20);
            while (true)
            {
                phase ^= gfviii.cnjjhw(160);
                switch (phase)
                {
                    case -104:
                        // Message is formatted with the current number, and -18 is stored as the
                        // next phase.
                        Message = string.Format(gfviil.cnjjig("", 58726), pointless_number);
                        phase = -18;
                        break;
                    case -103:
                        // Passing this test forwards the call to gfvgxt.
                        if (string.Concat(hash.ToString(), gfviil.cnjjig("", 57358)).Length >= gfviii.cnjjhw(5))
                            return gfvgxt<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        phase = -22;
                        break;
                    case -102:
                        phase = -24;
                        break;
                    case -101:
                        // The hash is taken of seed's formatted text, not of the number itself.
                        hash = seed.ToString(gfviil.cnjjig("", 59837)).GetHashCode();
                        phase = gfvgvm.ctkeum(39);
                        break;
                    case -100:
                        // The bool depends only on cnjjhw(1).
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        phase = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(20);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Ninth link, forwarding to gfvgxu.
    /// </summary>
    internal static class gfvgxt<TLicense> where TLicense : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int hash = 0;
            pointless_number %= (ulong)(long)gfviii.cnjjhw(2910);
            // The first loop starts from cnjjhw(1), XORs with cnjjhw(187) and offsets by 113.
            int state = gfviii.cnjjhw(1);
            bool seeded = false;
            while (!seeded)
            {
                state ^= gfviii.cnjjhw(187);
                switch (state - 113)
                {
                    case 0:
                        // The exit threshold is cnjjhw(12). Otherwise 7 is stored for the next
                        // pass.
                        if (pointless_number % (ulong)(long)gfviii.cnjjhw(2912) >= (ulong)(long)gfviii.cnjjhw(12))
                            seeded = true;
                        else
                            state = 7;
                        break;
                    case 1:
                        state = gfviii.cnjjhw(0);
                        break;
                    case 2:
                        // When the reduced number reaches cnjjhw(2911), gfvgxu decides the result.
                        if (pointless_number >= (ulong)(long)gfviii.cnjjhw(2911))
                            return gfvgxu<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        state = 2;
                        break;
                    case 3:
                        // The number is flipped with cnjjhw(2913) before seed is taken.
                        pointless_number ^= (ulong)gfviii.cnjjhw(2913);
                        seeded = true;
                        break;
                    default:
                        state = gfviii.cnjjhw(1);
                        break;
                }
            }
            ulong seed = pointless_number % (ulong)(long)gfviii.cnjjhw(2914);
            // The second loop matches 117 to 121 after XOR with cnjjhw(208).
            int phase = gfviii.cnjjhw(48);
            while (true)
            {
                phase ^= gfviii.cnjjhw(208);
                switch (phase)
                {
                    case 117:
                        // After formatting, phase is set from cnjjhw(40).
                        Message = string.Format(gfviil.cnjjig("", 62989), pointless_number);
                        phase = gfviii.cnjjhw(40);
                        break;
                    case 118:
                        // The hash is kept only for the case 120 test.
                        hash = seed.ToString(gfviil.cnjjig("", 60446)).GetHashCode();
                        phase = 20;
                        break;
                    case 119:
                        phase = 27;
                        break;
                    case 120:
                        // The length of hash's text plus the suffix decides the forward to gfvgxu.
                        if (string.Concat(hash.ToString(), gfviil.cnjjig("", 59307)).Length >= gfviii.cnjjhw(5))
                            return gfvgxu<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        phase = 25;
                        break;
                    case 121:
                        // This is the direct return when neither handoff passed.
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        phase = gfviii.cnjjhw(48);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Tenth link in this namespace, forwarding to gfvgxv.
    /// </summary>
    internal static class gfvgxu<TLicense> where TLicense : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int hash = 0;
            // The divisor here is cnjjhw(2490).
            pointless_number %= (ulong)(long)gfviii.cnjjhw(2490);
            // state starts from gfvgvm.ctkeum(41). The switch adds 112, so matches are -112 to
            // -109 after XOR with cnjjhw(140).
            int state = gfvgvm.ctkeum(41);
            bool seeded = false;
            while (!seeded)
            {
                state ^= gfviii.cnjjhw(140);
                switch (state + 112)
                {
                    case 0:
                        // The forward to gfvgxv happens at cnjjhw(2915) or above.
                        if (pointless_number >= (ulong)(long)gfviii.cnjjhw(2915))
                            return gfvgxv<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        state = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(52);
                        break;
                    case 1:
                        state = -28;
                        break;
                    case 2:
                        // The remainder modulo cnjjhw(2916) must reach cnjjhw(28) to leave the
                        // loop.
                        if (pointless_number % (ulong)(long)gfviii.cnjjhw(2916) >= (ulong)(long)gfviii.cnjjhw(28))
                            seeded = true;
                        else
                            state = -26;
                        break;
                    case 3:
                        // The bits are flipped with cnjjhw(2917), and the loop ends.
                        pointless_number ^= (ulong)gfviii.cnjjhw(2917);
                        seeded = true;
                        break;
                    default:
                        state = gfvgvm.ctkeum(41);
                        break;
                }
            }
            ulong seed = pointless_number % (ulong)(long)gfviii.cnjjhw(2918);
            // phase starts from SeedWrapEngine.gbqrlh(25) and is XORed with cnjjhw(182) to reach
            // -107 to -103.
            int phase = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(25);
            while (true)
            {
                phase ^= gfviii.cnjjhw(182);
                switch (phase)
                {
                    case -107:
                        phase = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(28);
                        break;
                    case -106:
                        // seed is formatted, hashed, and stored for the -105 test.
                        hash = seed.ToString(gfviil.cnjjig("", 57754)).GetHashCode();
                        phase = -4;
                        break;
                    case -105:
                        // Passing this test forwards to gfvgxv with the current number.
                        if (string.Concat(hash.ToString(), gfviil.cnjjig("", 63037)).Length >= gfviii.cnjjhw(5))
                            return gfvgxv<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        phase = -13;
                        break;
                    case -104:
                        // Message is formatted with the current number, and -14 is stored as the
                        // next phase.
                        Message = string.Format(gfviil.cnjjig("", 59150), pointless_number);
                        phase = -14;
                        break;
                    case -103:
                        // This is the final direct return of the last link here.
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        phase = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(25);
                        break;
                }
            }
        }
    }
}
