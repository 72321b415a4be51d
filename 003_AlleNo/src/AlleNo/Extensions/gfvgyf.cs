/*
 * Passes a number, a key, a product string and an assembly through ten generic stages, gfvgyf to
 * gfvgyo, each of which may hand them to the next stage's Loop; gfvgyo hands off to
 * gfvgyp<T>.Exit. Each stage first reduces pointless_number with a modulo and then runs two
 * state-machine loops whose cases are picked by integers from gfviii.cnjjhw and similar helpers. A
 * case either changes the state, XORs the number, forwards the call, fills Message, or returns
 * gfviii.cnjjhw(1) != 0. Key, Product, AssemblyBeingLicensed and T are never inspected, only
 * passed on, so only pointless_number changes from stage to stage.
 */
using System;
using System.Linq;
using System.Reflection;

namespace AlleNo.Extensions
{
    /// <summary>
    /// No class in this file forwards to gfvgyf. The constraint on T only lets the type argument
    /// flow on to gfvgyg; no instance of T is created here.
    /// </summary>
    internal static class gfvgyf<T> where T : gfvgww, new()
    {
        /// <summary>
        /// Every return statement yields either the next stage's result or gfviii.cnjjhw(1) != 0.
        /// Which one depends only on pointless_number and the helper values, never on Key, Product
        /// or the assembly. A zero divisor from the helpers ends the call with
        /// DivideByZeroException instead.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            // An out parameter must be assigned on every path, including returns reached before
            // any case formats a message, so Message is cleared before anything else.
            Message = null;
            // Starting at 0 keeps the length test defined even if it runs before the hashing case;
            // 0 prints as "0", one character.
            int intStr = 0;
            // (ulong)(long) sign-extends a negative int, so a helper value of -1 becomes
            // 18446744073709551615 and leaves every smaller number unchanged; a value of 0 throws
            // DivideByZeroException.
            pointless_number %= (ulong)(long)gfviii.cnjjhw(2961);
            // The switch tests (state ^ cnjjhw(182)) + 113, so only states that transform to 0
            // through 3 do any work. The default case resets every other value to this same start.
            int pointless_level = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(14);
            // This loop ends only through a break in case 1 or case 3, or through the forwarding
            // return in case 2; each continue dispatches again on the new state.
            while (true)
            {
                switch ((pointless_level ^ gfviii.cnjjhw(182)) + 113)
                {
                    case 0:
                        // Literal states are raw values that pass through the same XOR-and-offset
                        // transform, so editing one changes which case runs next.
                        pointless_level = -28;
                        continue;
                    case 1:
                        // A break here leaves only the switch; the break after the switch then
                        // leaves the loop. Otherwise the state is replaced and the loop runs
                        // again.
                        if (pointless_number % (ulong)(long)gfviii.cnjjhw(2853) >= (ulong)(long)gfviii.cnjjhw(4))
                            break;
                        pointless_level = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(27);
                        continue;
                    case 2:
                        // The forwarded number is this stage's reduced value, and gfvgyg applies
                        // its own modulo to it, so the caller's original number is never seen
                        // again downstream.
                        if (pointless_number >= (ulong)(long)gfviii.cnjjhw(2962))
                            return gfvgyg<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        pointless_level = -5;
                        continue;
                    case 3:
                        // A plain (ulong) cast of a negative int sign-extends in an unchecked
                        // context, flipping the high 32 bits of pointless_number as well as the
                        // low ones; in a checked context it would throw OverflowException.
                        pointless_number ^= (ulong)gfviii.cnjjhw(2963);
                        break;
                    default:
                        pointless_level = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(14);
                        continue;
                }
                // Reached only after a break inside the switch, because every continue skips it.
                break;
            }
            // step is used only to build the hash in the second loop. For example, a divisor of 10
            // would turn 1234 into 4 before formatting.
            ulong step = pointless_number % (ulong)(long)gfviii.cnjjhw(2964);
            // The second loop XORs its state before each dispatch, so a value assigned here or in
            // a case is the un-XORed form of the next case label.
            int pointless_rounds = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(19);
            while (true)
            {
                // With mask m, assigning -11 below means the next dispatch tests -11 ^ m. The mask
                // is applied once per pass, so the same assignment always leads to the same case.
                pointless_rounds ^= gfviii.cnjjhw(186);
                switch (pointless_rounds)
                {
                    case -106:
                        // Building the string and counting its characters measures the decimal
                        // length of intStr plus the helper string's length. An int prints in 1 to
                        // 11 characters, from "0" to "-2147483648", and that total is compared
                        // with cnjjhw(5).
                        if (string.Concat(intStr.ToString(), gfviil.cnjjig("", 59965)).ToArray().Count() >= gfviii.cnjjhw(5))
                            return gfvgyg<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        pointless_rounds = -11;
                        continue;
                    case -105:
                        pointless_rounds = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(14);
                        continue;
                    case -104:
                        // string.Format puts pointless_number wherever the helper's format has a
                        // {0} item; an item with a higher index would throw FormatException.
                        Message = string.Format(gfviil.cnjjig("", 61085), pointless_number);
                        pointless_rounds = -9;
                        continue;
                    case -103:
                        // On .NET Core and later, string.GetHashCode is randomized per process, so
                        // intStr and the length test can differ between runs for the same step.
                        intStr = step.ToString(gfviil.cnjjig("", 61582)).GetHashCode();
                        pointless_rounds = -5;
                        continue;
                    case -102:
                        // The one non-forwarding return; it uses no argument, so every caller
                        // reaching it gets the same boolean.
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        // Unmatched states fall back to the loop's starting value rather than
                        // leaving it, so a wrong constant makes this loop spin instead of failing.
                        pointless_rounds = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(19);
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// Reached only from gfvgyf. It has the same two-loop shape with its own constants and forwards
    /// to gfvgyh.
    /// </summary>
    internal static class gfvgyg<T> where T : gfvgww, new()
    {
        /// <summary>
        /// Receives a number already reduced by gfvgyf; it takes its own modulo on top, so the
        /// value entering here is bounded by both divisors.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int intStr = 0;
            // Divisors and XOR constants here come from helper indices 2965 to 2968, the next
            // block after gfvgyf's 2961 to 2964; each stage keeps its own block.
            pointless_number %= (ulong)(long)gfviii.cnjjhw(2965);
            int pointless_level = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(38);
            while (true)
            {
                // Dispatch is (state ^ cnjjhw(140)) + 116. The forwarding test sits in case 1 and
                // the modulo test in case 2, the reverse of gfvgyf, so case bodies cannot be
                // copied between stages unchanged.
                switch ((pointless_level ^ gfviii.cnjjhw(140)) + 116)
                {
                    case 0:
                        pointless_level = -7;
                        continue;
                    case 1:
                        if (pointless_number >= (ulong)(long)gfviii.cnjjhw(2966))
                            return gfvgyh<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        pointless_level = -5;
                        continue;
                    case 2:
                        // The divisor comes from cnjjhw(41); if that were 0, this line would throw
                        // before any state change.
                        if (pointless_number % (ulong)(long)gfviii.cnjjhw(41) >= (ulong)(long)gfviii.cnjjhw(27))
                            break;
                        pointless_level = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(14);
                        continue;
                    case 3:
                        // Reached only through case 3, whose break leaves the loop right after the
                        // XOR, so the number is XORed at most once per call.
                        pointless_number ^= (ulong)gfviii.cnjjhw(2967);
                        break;
                    default:
                        pointless_level = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(38);
                        continue;
                }
                break;
            }
            // A different divisor from the first one, so step depends on the XORed number when
            // case 3 ran and on the plain reduced number otherwise.
            ulong step = pointless_number % (ulong)(long)gfviii.cnjjhw(2968);
            int pointless_rounds = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(38);
            while (true)
            {
                // The mask cnjjhw(208) differs from gfvgyf's cnjjhw(186), so states valid in one
                // stage's second loop do not carry over to another.
                pointless_rounds ^= gfviii.cnjjhw(208);
                switch (pointless_rounds)
                {
                    case -110:
                        // Same combined-length test as in gfvgyf, but with its own helper string,
                        // so the threshold cnjjhw(5) is compared against a different suffix
                        // length.
                        if (string.Concat(intStr.ToString(), gfviil.cnjjig("", 60452)).ToArray().Count() >= gfviii.cnjjhw(5))
                            return gfvgyh<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        pointless_rounds = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(27);
                        continue;
                    case -109:
                        pointless_rounds = -1;
                        continue;
                    case -108:
                        // Overwrites the initial 0; if this case never runs first, the length test
                        // sees "0" plus the suffix.
                        intStr = step.ToString(gfviil.cnjjig("", 57450)).GetHashCode();
                        pointless_rounds = -2;
                        continue;
                    case -107:
                        // Message is set here but not returned directly. A later forward passes
                        // the same out variable on, and the next stage clears it to null first.
                        Message = string.Format(gfviil.cnjjig("", 61236), pointless_number);
                        pointless_rounds = -6;
                        continue;
                    case -106:
                        // Same fixed result expression as the other stages, so the result at this
                        // stage does not depend on the stage's own number.
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        pointless_rounds = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(38);
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// Reached only from gfvgyg and forwards to gfvgyi. Its starting states come from gbqrlh and
    /// enggae rather than prxies.
    /// </summary>
    internal static class gfvgyh<T> where T : gfvgww, new()
    {
        /// <summary>
        /// Works only on pointless_number. The other arguments pass untouched to gfvgyi, whose
        /// result is returned unchanged.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int intStr = 0;
            pointless_number %= (ulong)(long)gfviii.cnjjhw(2969);
            // The first switch uses (state ^ cnjjhw(186)) + 110; here case 0 holds the modulo test
            // and case 1 the forwarding test.
            int pointless_level = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(28);
            while (true)
            {
                switch ((pointless_level ^ gfviii.cnjjhw(186)) + 110)
                {
                    case 0:
                        // The divisor index 2971 is higher than the forwarding threshold's 2970,
                        // the reverse of the order used in gfvgyf and gfvgyg.
                        if (pointless_number % (ulong)(long)gfviii.cnjjhw(2971) >= (ulong)(long)gfviii.cnjjhw(9))
                            break;
                        pointless_level = -8;
                        continue;
                    case 1:
                        // The threshold is compared against the reduced number. If it is at least
                        // the modulo divisor from cnjjhw(2969), no value can pass, and this case
                        // only ever reassigns the state.
                        if (pointless_number >= (ulong)(long)gfviii.cnjjhw(2970))
                            return gfvgyi<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        pointless_level = -1;
                        continue;
                    case 2:
                        pointless_level = -7;
                        continue;
                    case 3:
                        // The XOR is the last step before leaving the first loop, so it affects
                        // both step and the forwarded number.
                        pointless_number ^= (ulong)gfviii.cnjjhw(2972);
                        break;
                    default:
                        pointless_level = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(28);
                        continue;
                }
                break;
            }
            ulong step = pointless_number % (ulong)(long)gfviii.cnjjhw(2973);
            // The start state comes from enggae(87) and the mask from cnjjhw(267); both must
            // change together or the loop can no longer reach its cases.
            int pointless_rounds = IronXL.Xml.Spreadsheet.CT_WebPublishItems.enggae(87);
            while (true)
            {
                pointless_rounds ^= gfviii.cnjjhw(267);
                switch (pointless_rounds)
                {
                    case -108:
                        pointless_rounds = -30;
                        continue;
                    case -107:
                        intStr = step.ToString(gfviil.cnjjig("", 61150)).GetHashCode();
                        pointless_rounds = -31;
                        continue;
                    case -106:
                        Message = string.Format(gfviil.cnjjig("", 59992), pointless_number);
                        pointless_rounds = -18;
                        continue;
                    case -105:
                        // This is the negation of the >= test used in most stages: a combined
                        // length below cnjjhw(5) keeps looping, and anything else forwards to
                        // gfvgyi, which has the same effect.
                        if (string.Concat(intStr.ToString(), gfviil.cnjjig("", 58122)).ToArray().Count() < gfviii.cnjjhw(5))
                        {
                            // The fallback state comes from ppntgc(49), a helper not used for
                            // states anywhere else in this file.
                            pointless_rounds = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(49);
                            continue;
                        }
                        return gfvgyi<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                    case -104:
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        pointless_rounds = IronXL.Xml.Spreadsheet.CT_WebPublishItems.enggae(87);
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// Reached only from gfvgyh and forwards to gfvgyj. Its first dispatch subtracts 107 instead of
    /// adding, so its raw states are positive literals such as 24 and 30.
    /// </summary>
    internal static class gfvgyi<T> where T : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int intStr = 0;
            pointless_number %= (ulong)(long)gfviii.cnjjhw(2974);
            // The start state is cnjjhw(65) directly rather than a call to another class's helper.
            int pointless_level = gfviii.cnjjhw(65);
            while (true)
            {
                // Dispatch is (state ^ cnjjhw(187)) - 107. For example, a state that XORs to 107
                // selects case 0 and one that XORs to 110 selects case 3.
                switch ((pointless_level ^ gfviii.cnjjhw(187)) - 107)
                {
                    case 0:
                        // Leaving here skips the XOR in case 3, so step uses the plain reduced
                        // number.
                        if (pointless_number % (ulong)(long)gfviii.cnjjhw(2976) >= (ulong)(long)gfviii.cnjjhw(27))
                            break;
                        pointless_level = gfviii.cnjjhw(78);
                        continue;
                    case 1:
                        if (pointless_number >= (ulong)(long)gfviii.cnjjhw(2975))
                            return gfvgyj<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        // Changing this literal can make case 1 run again and again; the loop ends
                        // only if the state eventually reaches a break or the forward.
                        pointless_level = 24;
                        continue;
                    case 2:
                        pointless_level = 30;
                        continue;
                    case 3:
                        pointless_number ^= (ulong)gfviii.cnjjhw(2977);
                        break;
                    default:
                        pointless_level = gfviii.cnjjhw(65);
                        continue;
                }
                break;
            }
            // Uses the cnjjhw(2978) divisor; if that value is 1, step is always 0 and intStr is
            // the hash of a fixed string.
            ulong step = pointless_number % (ulong)(long)gfviii.cnjjhw(2978);
            int pointless_rounds = gfviii.cnjjhw(66);
            while (true)
            {
                // The XOR mask cnjjhw(201) makes the positive labels 114 to 118 reachable from the
                // small positive literals assigned in each case.
                pointless_rounds ^= gfviii.cnjjhw(201);
                switch (pointless_rounds)
                {
                    case 114:
                        // Unlike the earlier stages, this formatting call passes a non-empty first
                        // argument to gfviil.cnjjig. The format string is still whatever that
                        // helper returns.
                        Message = string.Format(gfviil.cnjjig("gfallyyorasgx4837gbEsbeebse460b6", 61259)
                        , pointless_number);
                        pointless_rounds = 30;
                        continue;
                    case 115:
                        if (string.Concat(intStr.ToString(), gfviil.cnjjig("", 60126)).ToArray().Count() >= gfviii.cnjjhw(5))
                            return gfvgyj<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        pointless_rounds = 26;
                        continue;
                    case 116:
                        // Hashing happens here, and the next state comes from cnjjhw(71) rather
                        // than a literal.
                        intStr = step.ToString(gfviil.cnjjig("", 60291)).GetHashCode();
                        pointless_rounds = gfviii.cnjjhw(71);
                        continue;
                    case 117:
                        pointless_rounds = 29;
                        continue;
                    case 118:
                        // Returned only when the chain is not forwarded; the same result also
                        // comes back to gfvgyi's callers through the earlier forwards.
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        pointless_rounds = gfviii.cnjjhw(66);
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// Reached only from gfvgyi and forwards to gfvgyk. Its first dispatch subtracts 105.
    /// </summary>
    internal static class gfvgyj<T> where T : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int intStr = 0;
            pointless_number %= (ulong)(long)gfviii.cnjjhw(2979);
            // The start state is cnjjhw(23); the default case restores the same value, so a state
            // with no case starts the loop over.
            int pointless_level = gfviii.cnjjhw(23);
            while (true)
            {
                // Case 0 here is the forwarding test, so a start state that maps straight to 0 can
                // forward before the number is XORed.
                switch ((pointless_level ^ gfviii.cnjjhw(184)) - 105)
                {
                    case 0:
                        if (pointless_number >= (ulong)(long)gfviii.cnjjhw(2980))
                            return gfvgyk<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        pointless_level = 5;
                        continue;
                    case 1:
                        pointless_level = 4;
                        continue;
                    case 2:
                        // Compares the remainder with cnjjhw(5), the same helper value the length
                        // tests use as their threshold.
                        if (pointless_number % (ulong)(long)gfviii.cnjjhw(2981) >= (ulong)(long)gfviii.cnjjhw(5))
                            break;
                        pointless_level = 2;
                        continue;
                    case 3:
                        pointless_number ^= (ulong)gfviii.cnjjhw(2982);
                        break;
                    default:
                        pointless_level = gfviii.cnjjhw(23);
                        continue;
                }
                break;
            }
            // The step divisor comes from cnjjhw(2983), the last index in this stage's block of
            // 2979 to 2983.
            ulong step = pointless_number % (ulong)(long)gfviii.cnjjhw(2983);
            int pointless_rounds = gfviii.cnjjhw(9);
            while (true)
            {
                // Mask cnjjhw(186) is also used by gfvgyf's second loop, but the start value
                // cnjjhw(9) differs, so the state sequence differs too.
                pointless_rounds ^= gfviii.cnjjhw(186);
                switch (pointless_rounds)
                {
                    case 104:
                        Message = string.Format(gfviil.cnjjig("gfallyyorascs9fEsbeebse4731", 61277)
                        , pointless_number);
                        pointless_rounds = 1;
                        continue;
                    case 105:
                        // A combined length at or above cnjjhw(5) forwards to gfvgyk with the
                        // number as it left the first loop, not step.
                        if (string.Concat(intStr.ToString(), gfviil.cnjjig("", 62830)).ToArray().Count() >= gfviii.cnjjhw(5))
                            return gfvgyk<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        pointless_rounds = 5;
                        continue;
                    case 106:
                        pointless_rounds = 7;
                        continue;
                    case 107:
                        intStr = step.ToString(gfviil.cnjjig("", 62952)).GetHashCode();
                        pointless_rounds = 4;
                        continue;
                    case 108:
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        pointless_rounds = gfviii.cnjjhw(9);
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// Reached only from gfvgyj and forwards to gfvgyl. Its states come from gbqrlh, enggae and
    /// ljaltt.
    /// </summary>
    internal static class gfvgyk<T> where T : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int intStr = 0;
            pointless_number %= (ulong)(long)gfviii.cnjjhw(2984);
            int pointless_level = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(25);
            while (true)
            {
                // Dispatch is (state ^ cnjjhw(160)) + 113. Case 1 moves to a state from enggae(84)
                // instead of a literal.
                switch ((pointless_level ^ gfviii.cnjjhw(160)) + 113)
                {
                    case 0:
                        if (pointless_number >= (ulong)(long)gfviii.cnjjhw(2985))
                            return gfvgyl<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        pointless_level = -29;
                        continue;
                    case 1:
                        pointless_level = IronXL.Xml.Spreadsheet.CT_WebPublishItems.enggae(84);
                        continue;
                    case 2:
                        // Compares the remainder with cnjjhw(29); a break here goes on without
                        // running case 3's XOR.
                        if (pointless_number % (ulong)(long)gfviii.cnjjhw(2986) >= (ulong)(long)gfviii.cnjjhw(29))
                            break;
                        pointless_level = -32;
                        continue;
                    case 3:
                        pointless_number ^= (ulong)gfviii.cnjjhw(2987);
                        break;
                    default:
                        pointless_level = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(25);
                        continue;
                }
                break;
            }
            ulong step = pointless_number % (ulong)(long)gfviii.cnjjhw(2988);
            // The start value from ljaltt(85) and the default reset match, so any state with no
            // case restarts from the same point.
            int pointless_rounds = Org.BouncyCastle.Math.EC.Endo.EndoPreCompInfo.ljaltt(85);
            while (true)
            {
                pointless_rounds ^= gfviii.cnjjhw(267);
                switch (pointless_rounds)
                {
                    case -107:
                        pointless_rounds = -29;
                        continue;
                    case -106:
                        if (string.Concat(intStr.ToString(), gfviil.cnjjig("", 57573)).ToArray().Count() >= gfviii.cnjjhw(5))
                            return gfvgyl<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        // Falling short of the threshold moves to ljaltt(83), which after XOR with
                        // cnjjhw(267) picks the next case.
                        pointless_rounds = Org.BouncyCastle.Math.EC.Endo.EndoPreCompInfo.ljaltt(83);
                        continue;
                    case -105:
                        intStr = step.ToString(gfviil.cnjjig("", 62443)).GetHashCode();
                        pointless_rounds = -32;
                        continue;
                    case -104:
                        // The formatted text is kept in Message only if no later forward replaces
                        // it, because each stage clears Message on entry.
                        Message = string.Format(gfviil.cnjjig("gfallyyorascs;fSfeaiureFevfree3585", 61986)
                        , pointless_number);
                        pointless_rounds = -17;
                        continue;
                    case -103:
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        pointless_rounds = Org.BouncyCastle.Math.EC.Endo.EndoPreCompInfo.ljaltt(85);
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// Reached only from gfvgyk and forwards to gfvgym, with plain integer states and a dispatch
    /// that subtracts 112.
    /// </summary>
    internal static class gfvgyl<T> where T : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int intStr = 0;
            pointless_number %= (ulong)(long)gfviii.cnjjhw(2989);
            int pointless_level = gfviii.cnjjhw(66);
            while (true)
            {
                switch ((pointless_level ^ gfviii.cnjjhw(186)) - 112)
                {
                    case 0:
                        pointless_level = gfviii.cnjjhw(78);
                        continue;
                    case 1:
                        // Forwards as soon as the reduced number reaches the cnjjhw(2990)
                        // threshold, before the XOR in case 3 can run.
                        if (pointless_number >= (ulong)(long)gfviii.cnjjhw(2990))
                            return gfvgym<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        pointless_level = 31;
                        continue;
                    case 2:
                        if (pointless_number % (ulong)(long)gfviii.cnjjhw(2991) >= (ulong)(long)gfviii.cnjjhw(4))
                            break;
                        pointless_level = 30;
                        continue;
                    case 3:
                        pointless_number ^= (ulong)gfviii.cnjjhw(2992);
                        break;
                    default:
                        pointless_level = gfviii.cnjjhw(66);
                        continue;
                }
                break;
            }
            // The divisor index 2788 is outside this stage's 2989 to 2992 block. Changing it
            // affects only step, and so only intStr and the length test.
            ulong step = pointless_number % (ulong)(long)gfviii.cnjjhw(2788);
            int pointless_rounds = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(21);
            while (true)
            {
                // Mask cnjjhw(208) matches gfvgyg's second loop; the start state from prxies(21)
                // makes the sequence differ.
                pointless_rounds ^= gfviii.cnjjhw(208);
                switch (pointless_rounds)
                {
                    case -110:
                        pointless_rounds = -2;
                        continue;
                    case -109:
                        intStr = step.ToString(gfviil.cnjjig("", 58734)).GetHashCode();
                        pointless_rounds = -7;
                        continue;
                    case -108:
                        Message = string.Format(gfviil.cnjjig("gfallyyorasl3i7mb9,7c58c", 61543)
                        , pointless_number);
                        pointless_rounds = -6;
                        continue;
                    case -107:
                        // Negated test as in gfvgyh: short lengths move to state prxies(38), and
                        // longer ones forward to gfvgym.
                        if (string.Concat(intStr.ToString(), gfviil.cnjjig("", 59094)).ToArray().Count() < gfviii.cnjjhw(5))
                        {
                            pointless_rounds = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(38);
                            continue;
                        }
                        return gfvgym<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                    case -106:
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        pointless_rounds = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(21);
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// Reached only from gfvgyl and forwards to gfvgyn. Its dispatch uses cnjjhw(185) and subtracts
    /// 112.
    /// </summary>
    internal static class gfvgym<T> where T : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int intStr = 0;
            pointless_number %= (ulong)(long)gfviii.cnjjhw(2993);
            int pointless_level = gfviii.cnjjhw(78);
            while (true)
            {
                switch ((pointless_level ^ gfviii.cnjjhw(185)) - 112)
                {
                    case 0:
                        // Case 0 holds the modulo test here. A remainder at or above cnjjhw(29)
                        // leaves the loop without the XOR.
                        if (pointless_number % (ulong)(long)gfviii.cnjjhw(2995) >= (ulong)(long)gfviii.cnjjhw(29))
                            break;
                        pointless_level = 28;
                        continue;
                    case 1:
                        pointless_level = 30;
                        continue;
                    case 2:
                        if (pointless_number >= (ulong)(long)gfviii.cnjjhw(2994))
                            return gfvgyn<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        pointless_level = gfviii.cnjjhw(65);
                        continue;
                    case 3:
                        // XORs with cnjjhw(2929), an index below this stage's 2993 to 2996 block.
                        pointless_number ^= (ulong)gfviii.cnjjhw(2929);
                        break;
                    default:
                        pointless_level = gfviii.cnjjhw(78);
                        continue;
                }
                break;
            }
            ulong step = pointless_number % (ulong)(long)gfviii.cnjjhw(2996);
            // The start state cnjjhw(38) combined with mask cnjjhw(182) picks labels 118 to 122;
            // case 118 moves to cnjjhw(39), a helper value instead of a literal.
            int pointless_rounds = gfviii.cnjjhw(38);
            while (true)
            {
                pointless_rounds ^= gfviii.cnjjhw(182);
                switch (pointless_rounds)
                {
                    case 118:
                        if (string.Concat(intStr.ToString(), gfviil.cnjjig("", 59106)).ToArray().Count() >= gfviii.cnjjhw(5))
                            return gfvgyn<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        pointless_rounds = gfviii.cnjjhw(39);
                        continue;
                    case 119:
                        pointless_rounds = 28;
                        continue;
                    case 120:
                        Message = string.Format(gfviil.cnjjig("gfallyyorasnh4445ls:s0232", 60727)
                        , pointless_number);
                        pointless_rounds = 17;
                        continue;
                    case 121:
                        intStr = step.ToString(gfviil.cnjjig("", 61973)).GetHashCode();
                        pointless_rounds = 29;
                        continue;
                    case 122:
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        pointless_rounds = gfviii.cnjjhw(38);
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// Reached only from gfvgym and forwards to gfvgyo. Its start state comes from prxies(21), with
    /// dispatch offset +112.
    /// </summary>
    internal static class gfvgyn<T> where T : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int intStr = 0;
            // The first divisor comes from cnjjhw(1987), not from this stage's 2997 to 3000 block;
            // a zero result would throw before any state handling.
            pointless_number %= (ulong)(long)gfviii.cnjjhw(1987);
            int pointless_level = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(21);
            while (true)
            {
                switch ((pointless_level ^ gfviii.cnjjhw(186)) + 112)
                {
                    case 0:
                        pointless_level = -3;
                        continue;
                    case 1:
                        if (pointless_number % (ulong)(long)gfviii.cnjjhw(2998) >= (ulong)(long)gfviii.cnjjhw(28))
                            break;
                        pointless_level = -2;
                        continue;
                    case 2:
                        if (pointless_number >= (ulong)(long)gfviii.cnjjhw(2997))
                            return gfvgyo<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        // Falling below the threshold resets the state through gbqrlh(24), not a
                        // literal.
                        pointless_level = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(24);
                        continue;
                    case 3:
                        pointless_number ^= (ulong)gfviii.cnjjhw(2999);
                        break;
                    default:
                        pointless_level = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(21);
                        continue;
                }
                break;
            }
            ulong step = pointless_number % (ulong)(long)gfviii.cnjjhw(3000);
            int pointless_rounds = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(25);
            while (true)
            {
                // Mask cnjjhw(174) is used only in this stage's second loop; the start value
                // gbqrlh(25) is chosen together with it.
                pointless_rounds ^= gfviii.cnjjhw(174);
                switch (pointless_rounds)
                {
                    case -105:
                        intStr = step.ToString(gfviil.cnjjig("", 60540)).GetHashCode();
                        pointless_rounds = -14;
                        continue;
                    case -104:
                        if (string.Concat(intStr.ToString(), gfviil.cnjjig("", 59627)).ToArray().Count() >= gfviii.cnjjhw(5))
                            return gfvgyo<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        pointless_rounds = -13;
                        continue;
                    case -103:
                        Message = string.Format(gfviil.cnjjig("gfallyyorast6:::::666773h14536", 63024)
                        , pointless_number);
                        // After formatting, the next state comes from prxies(15), so reordering
                        // helper outputs would change where this loop goes.
                        pointless_rounds = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(15);
                        continue;
                    case -102:
                        pointless_rounds = -16;
                        continue;
                    case -101:
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        pointless_rounds = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(25);
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// The last stage in this file. It forwards to gfvgyp&lt;T&gt;.Exit instead of another Loop,
    /// passing the same arguments and out Message.
    /// </summary>
    internal static class gfvgyo<T> where T : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int intStr = 0;
            pointless_number %= (ulong)(long)gfviii.cnjjhw(3001);
            // The start state is cnjjhw(0). The first dispatch is (state ^ cnjjhw(140)) - 116, the
            // same mask as gfvgyg but with the opposite offset sign.
            int pointless_level = gfviii.cnjjhw(0);
            while (true)
            {
                switch ((pointless_level ^ gfviii.cnjjhw(140)) - 116)
                {
                    case 0:
                        // Reaching the cnjjhw(3002) threshold ends this chain in Exit; the result
                        // of Exit is returned unchanged to every earlier stage.
                        if (pointless_number >= (ulong)(long)gfviii.cnjjhw(3002))
                            return gfvgyp<T>.Exit(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        pointless_level = 0;
                        continue;
                    case 1:
                        // The remainder divisor comes from cnjjhw(2487) and is compared with
                        // cnjjhw(6); a break here skips the XOR.
                        if (pointless_number % (ulong)(long)gfviii.cnjjhw(2487) >= (ulong)(long)gfviii.cnjjhw(6))
                            break;
                        pointless_level = 2;
                        continue;
                    case 2:
                        pointless_level = 3;
                        continue;
                    case 3:
                        pointless_number ^= (ulong)gfviii.cnjjhw(3003);
                        break;
                    default:
                        pointless_level = gfviii.cnjjhw(0);
                        continue;
                }
                break;
            }
            ulong step = pointless_number % (ulong)(long)gfviii.cnjjhw(3004);
            // The start state cnjjhw(80) with mask cnjjhw(187) gives labels 105 to 109, and the
            // default case restores cnjjhw(80).
            int pointless_rounds = gfviii.cnjjhw(80);
            while (true)
            {
                pointless_rounds ^= gfviii.cnjjhw(187);
                switch (pointless_rounds)
                {
                    case 105:
                        pointless_rounds = 26;
                        continue;
                    case 106:
                        intStr = step.ToString(gfviil.cnjjig("", 59268)).GetHashCode();
                        pointless_rounds = gfviii.cnjjhw(70);
                        continue;
                    case 107:
                        // Negated length test: short combined text moves to state 31, and anything
                        // else calls Exit with the number left by the first loop.
                        if (string.Concat(intStr.ToString(), gfviil.cnjjig("", 58992)).ToArray().Count() < gfviii.cnjjhw(5))
                        {
                            pointless_rounds = 31;
                            continue;
                        }
                        return gfvgyp<T>.Exit(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                    case 108:
                        Message = string.Format(gfviil.cnjjig("gfallyyoras;k;Esbeebse0595", 60197)
                        , pointless_number);
                        pointless_rounds = 30;
                        continue;
                    case 109:
                        // The last fixed-result return in the chain. Code that reaches it never
                        // calls Exit, and its caller gets cnjjhw(1) != 0.
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        pointless_rounds = gfviii.cnjjhw(80);
                        continue;
                }
            }
        }
    }
}
