/*
 * Thirteen static methods with the same signature form a chain: each takes a seed, a key string
 * and a thpdiz context, reduces the seed by modulo, and then either hands all four arguments to
 * the next method or returns a bool of its own. Every branch is chosen inside two switch-based
 * loops whose state is XORed on each pass with a value from thpdkw.nixbtq, so the path depends on
 * those lookup results and not on the order in which the cases are written. The methods share no
 * state beyond the arguments they pass on, and key and context are never read, only forwarded. The
 * out message is cleared first and then either filled by string.Format from a thpdkv.nixbtn
 * template or replaced by the next method's output; the last method shown passes on to
 * thpdek.ueejwn.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First link of the chain; its only method hands off to thpddy.ualgsk.
    /// </summary>
    internal static class thpddx
    {
        /// <summary>
        /// Exits in one of three ways: forwarding to thpddy.ualgsk from the outer loop, forwarding
        /// from the inner loop, or returning the final lookup test. message ends up null, the
        /// formatted seed text, or whatever the callee wrote, depending on which states ran first.
        /// </summary>
        internal static bool ewlgqk(ulong seed, string key, thpdiz context, out string message)
        {
            // hash starts at zero, so if the length-check state runs before the hashing state, it
            // measures the one-character text "0" plus the suffix.
            int hash = default;
            // Cleared first so the out parameter is assigned on every path, including paths that
            // reach the final return without formatting.
            message = null;
            // Brings the seed below the looked-up divisor before any comparison; for instance,
            // with a divisor of 10 a seed of 1234 becomes 4. A zero from the lookup would make
            // this modulo throw DivideByZeroException.
            seed %= (ulong)thpdkw.nixbtq(713);

            // Set only by the state that also ends the outer loop; it decides whether the seed is
            // XORed before the remainder is taken.
            bool mixSeed = false;
            bool resolved = false;
            // The start value comes from IronXL.WorkBook.sccrqp and is XORed with the mask before
            // the first switch, so the first label matched is start XOR mask, not the start
            // itself.
            int outerState = IronXL.WorkBook.sccrqp(76);
            while (!resolved)
            {
                // Because the XOR comes before the switch, a value stored inside a case (such as
                // -28) is not the next label; the next label is that value XOR the mask. For
                // instance, with a mask of 5 a stored 3 would select case 6.
                outerState ^= thpdkw.nixbtq(996);
                switch (outerState)
                {
                    case -147:
                        // Second modulo test on the already reduced seed: at or above the
                        // threshold, the outer loop ends with mixSeed still false; below it,
                        // control moves to another state.
                        if (seed % (ulong)thpdkw.nixbtq(715) >= (ulong)thpdkw.nixbtq(38))
                        {
                            resolved = true;
                            break;
                        }
                        outerState = -28;
                        break;
                    case -146:
                        outerState = -6;
                        break;
                    case -145:
                        // Hands off before any mixing, so the next method receives the seed after
                        // this method's modulo only. The comparison is unsigned because both sides
                        // are ulong.
                        if (seed >= (ulong)thpdkw.nixbtq(714))
                            return thpddy.ualgsk(seed, key, context, out message);
                        outerState = thpdkw.nixbtw(121);
                        break;
                    case -144:
                        // The only state that asks for mixing; resolved is set with it so the loop
                        // exits straight after.
                        mixSeed = true;
                        resolved = true;
                        break;
                    // Any state that matches no case goes back to the starting value, so the loop
                    // keeps cycling until a case sets resolved or returns.
                    default:
                        outerState = IronXL.WorkBook.sccrqp(76);
                        break;
                }
            }

            // The XOR is applied after the loop, so both the remainder and any forwarding from the
            // inner loop use the mixed seed.
            if (mixSeed)
                seed ^= (ulong)thpdkw.nixbtq(716);
            // remainder is read only by the hashing state; the seed itself, not the remainder, is
            // what gets formatted and forwarded.
            ulong remainder = seed % (ulong)thpdkw.nixbtq(717);

            // The inner loop has no exit condition and ends only through one of its two return
            // statements.
            int innerState = thpdkw.nixbtq(499);
            while (true)
            {
                innerState ^= thpdkw.nixbtq(855);
                switch (innerState)
                {
                    case 136:
                        // Writes the current seed into a looked-up template; a later forwarding
                        // call replaces this text with the callee's message.
                        message = string.Format(thpdkv.nixbtn(19554), seed);
                        innerState = 30;
                        break;
                    case 137:
                        // Formats the remainder with a looked-up format string and takes its
                        // string hash. string.GetHashCode is not guaranteed to give the same value
                        // across processes or runtimes, so the hash, and the length test that uses
                        // it, can differ between runs.
                        hash = remainder.ToString(thpdkv.nixbtn(19571)).GetHashCode();
                        innerState = thpdkw.nixbtq(1036);
                        break;
                    case 138:
                        innerState = 24;
                        break;
                    case 139:
                        // Counts the characters in the hash's decimal text plus a suffix. A
                        // negative hash adds one for the minus sign, so -12345 gives six
                        // characters before the suffix. When the count reaches the looked-up
                        // minimum, the possibly mixed seed goes on to thpddy.ualgsk.
                        if (string.Concat(hash.ToString(), thpdkv.nixbtn(19569)).ToArray().Count() >= thpdkw.nixbtq(6))
                            return thpddy.ualgsk(seed, key, context, out message);
                        innerState = 26;
                        break;
                    case 140:
                        message.Substring(thpdkw.nixbtq(0), message.Length - thpdkw.nixbtq(1));
                        innerState = 31;
                        break;
                    case 141:
                        // Fallback exit, taken when the path reached here without forwarding; it
                        // returns whether the lookup at index 0 is non-zero.
                        return thpdkw.nixbtq(0) != 0;
                    default:
                        innerState = thpdkw.nixbtq(499);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Second link; its only method hands off to thpddz.ilqeyx.
    /// </summary>
    internal static class thpddy
    {
        /// <summary>
        /// Follows the same two-loop layout as thpddx.ewlgqk, with its own divisors, masks and
        /// starting states, and forwards to thpddz.ilqeyx.
        /// </summary>
        internal static bool ualgsk(ulong seed, string key, thpdiz context, out string message)
        {
            int hash = default;
            message = null;
            // Reduces again whatever seed the caller passed, so a seed the caller already reduced
            // and mixed is brought below this method's own divisor.
            seed %= (ulong)thpdkw.nixbtq(718);

            bool mixSeed = false;
            bool resolved = false;
            // The starting state comes from thpdig.yxywsi, and the default case resets to the same
            // call, so every unmatched state restarts the sequence from one place.
            int outerState = thpdig.yxywsi(92);
            while (!resolved)
            {
                outerState ^= thpdkw.nixbtq(996);
                switch (outerState)
                {
                    case -140:
                        // A seed at or above this bound after the modulo is passed on unmixed.
                        if (seed >= (ulong)thpdkw.nixbtq(716))
                            return thpddz.ilqeyx(seed, key, context, out message);
                        outerState = -31;
                        break;
                    case -139:
                        // At or above the threshold, the loop ends with mixSeed false; otherwise a
                        // state from thpdig.yxywsi is stored and XORed again on the next pass.
                        if (seed % (ulong)thpdkw.nixbtq(719) >= (ulong)thpdkw.nixbtq(4))
                        {
                            resolved = true;
                            break;
                        }
                        outerState = thpdig.yxywsi(86);
                        break;
                    case -138:
                        outerState = -30;
                        break;
                    case -137:
                        // The single state that requests mixing, ending the loop in the same step.
                        mixSeed = true;
                        resolved = true;
                        break;
                    default:
                        outerState = thpdig.yxywsi(92);
                        break;
                }
            }

            if (mixSeed)
                seed ^= (ulong)thpdkw.nixbtq(720);
            ulong remainder = seed % (ulong)thpdkw.nixbtq(721);

            // The inner start comes from thpcxj.cvnqhs, and the inner mask differs from the outer
            // one, so the two loops follow separate label sequences.
            int innerState = thpcxj.cvnqhs(108);
            while (true)
            {
                innerState ^= thpdkw.nixbtq(95);
                switch (innerState)
                {
                    case -139:
                        message.Substring(thpdkw.nixbtq(0), message.Length - thpdkw.nixbtq(1));
                        innerState = -12;
                        break;
                    case -138:
                        // The text holds the reduced, possibly mixed seed, not the remainder.
                        message = string.Format(thpdkv.nixbtn(19606), seed);
                        innerState = -5;
                        break;
                    case -137:
                        // Hands the mixed seed to thpddz.ilqeyx when the hash text plus suffix is
                        // long enough; the callee's message replaces any formatted here.
                        if (string.Concat(hash.ToString(), thpdkv.nixbtn(19623)).ToArray().Count() >= thpdkw.nixbtq(6))
                            return thpddz.ilqeyx(seed, key, context, out message);
                        innerState = -8;
                        break;
                    case -136:
                        innerState = -10;
                        break;
                    case -135:
                        // If the length check at -137 runs first, it sees the default zero instead
                        // of this hash.
                        hash = remainder.ToString(thpdkv.nixbtn(19625)).GetHashCode();
                        innerState = thpdkw.nixbtw(121);
                        break;
                    case -134:
                        // Reached only on a path that did not forward; the result comes from the
                        // lookup at index 0.
                        return thpdkw.nixbtq(0) != 0;
                    default:
                        innerState = thpcxj.cvnqhs(108);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Third link; its only method hands off to thpdea.dexrtw.
    /// </summary>
    internal static class thpddz
    {
        /// <summary>
        /// Same pattern again, forwarding to thpdea.dexrtw. The case labels in both loops are
        /// positive, but the values stored between passes, such as 5 or 7, still go through the XOR
        /// before they are matched.
        /// </summary>
        internal static bool ilqeyx(ulong seed, string key, thpdiz context, out string message)
        {
            int hash = default;
            message = null;
            // Reduction by this link's own divisor, taken before the size check and the second
            // modulo test.
            seed %= (ulong)thpdkw.nixbtq(722);

            bool mixSeed = false;
            bool resolved = false;
            int outerState = thpdkw.nixbtq(5);
            while (!resolved)
            {
                outerState ^= thpdkw.nixbtq(1101);
                switch (outerState)
                {
                    case 147:
                        // A seed left at or above the bound after the modulo goes on unmixed.
                        if (seed >= (ulong)thpdkw.nixbtq(723))
                            return thpdea.dexrtw(seed, key, context, out message);
                        outerState = 5;
                        break;
                    case 148:
                        // At or above the threshold the loop ends without mixing; otherwise state
                        // 7 is stored and XORed on the next pass.
                        if (seed % (ulong)thpdkw.nixbtq(724) >= (ulong)thpdkw.nixbtq(44))
                        {
                            resolved = true;
                            break;
                        }
                        outerState = 7;
                        break;
                    case 149:
                        outerState = 4;
                        break;
                    case 150:
                        mixSeed = true;
                        resolved = true;
                        break;
                    default:
                        outerState = thpdkw.nixbtq(5);
                        break;
                }
            }

            if (mixSeed)
                seed ^= (ulong)thpdkw.nixbtq(725);
            ulong remainder = seed % (ulong)thpdkw.nixbtq(726);

            // The inner loop starts from thpdkw.nixbtq(124) and uses mask 1103, unlike the outer
            // loop's 1101.
            int innerState = thpdkw.nixbtq(124);
            while (true)
            {
                innerState ^= thpdkw.nixbtq(1103);
                switch (innerState)
                {
                    case 137:
                        innerState = 26;
                        break;
                    case 138:
                        message.Substring(thpdkw.nixbtq(0), message.Length - thpdkw.nixbtq(1));
                        innerState = 29;
                        break;
                    case 139:
                        // Hash of the formatted remainder, later measured by the length check at
                        // 141.
                        hash = remainder.ToString(thpdkv.nixbtn(19653)).GetHashCode();
                        innerState = 30;
                        break;
                    case 140:
                        message = string.Format(thpdkv.nixbtn(19659), seed);
                        innerState = 25;
                        break;
                    case 141:
                        // The possibly mixed seed goes to thpdea.dexrtw when the combined text is
                        // long enough.
                        if (string.Concat(hash.ToString(), thpdkv.nixbtn(19672)).ToArray().Count() >= thpdkw.nixbtq(6))
                            return thpdea.dexrtw(seed, key, context, out message);
                        innerState = 31;
                        break;
                    case 142:
                        // Fallback exit with the lookup at index 0 tested against zero.
                        return thpdkw.nixbtq(0) != 0;
                    default:
                        innerState = thpdkw.nixbtq(124);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Fourth link; its only method hands off to thpdeb.didebu.
    /// </summary>
    internal static class thpdea
    {
        /// <summary>
        /// Forwards to thpdeb.didebu. Its states come from three lookup sources (thpdia.bevgxv,
        /// thpdig.yxywsi and thpdkw), so a change to any of them can change the path taken.
        /// </summary>
        internal static bool dexrtw(ulong seed, string key, thpdiz context, out string message)
        {
            int hash = default;
            message = null;
            // Reduction by this link's own divisor, again applied to a seed the earlier links have
            // already reduced.
            seed %= (ulong)thpdkw.nixbtq(727);

            bool mixSeed = false;
            bool resolved = false;
            int outerState = thpdia.bevgxv(123);
            while (!resolved)
            {
                outerState ^= thpdkw.nixbtq(1104);
                switch (outerState)
                {
                    case -142:
                        // The second modulo here uses thpdkw.nixbtq(657) as divisor and index 38
                        // as threshold, the same threshold index thpddx.ewlgqk uses.
                        if (seed % (ulong)thpdkw.nixbtq(657) >= (ulong)thpdkw.nixbtq(38))
                        {
                            resolved = true;
                            break;
                        }
                        outerState = -30;
                        break;
                    case -141:
                        // A seed at or above this bound goes on to thpdeb.didebu before any
                        // mixing.
                        if (seed >= (ulong)thpdkw.nixbtq(728))
                            return thpdeb.didebu(seed, key, context, out message);
                        outerState = -27;
                        break;
                    case -140:
                        // Stores a state from thpdig.yxywsi, which is XORed with this loop's mask
                        // before the next match.
                        outerState = thpdig.yxywsi(86);
                        break;
                    case -139:
                        mixSeed = true;
                        resolved = true;
                        break;
                    default:
                        outerState = thpdia.bevgxv(123);
                        break;
                }
            }

            if (mixSeed)
                seed ^= (ulong)thpdkw.nixbtq(729);
            // The remainder divisor here comes from index 619.
            ulong remainder = seed % (ulong)thpdkw.nixbtq(619);

            int innerState = thpdig.yxywsi(78);
            while (true)
            {
                innerState ^= thpdkw.nixbtq(762);
                switch (innerState)
                {
                    case -138:
                        message.Substring(thpdkw.nixbtq(0), message.Length - thpdkw.nixbtq(1));
                        innerState = -29;
                        break;
                    case -137:
                        // Measures the hash text plus suffix; at or above the minimum, the seed
                        // goes on to thpdeb.didebu.
                        if (string.Concat(hash.ToString(), thpdkv.nixbtn(19704)).ToArray().Count() >= thpdkw.nixbtq(6))
                            return thpdeb.didebu(seed, key, context, out message);
                        innerState = -32;
                        break;
                    case -136:
                        message = string.Format(thpdkv.nixbtn(19715), seed);
                        innerState = -18;
                        break;
                    case -135:
                        // The remainder is formatted and hashed; the result is read only by the
                        // length check at -137.
                        hash = remainder.ToString(thpdkv.nixbtn(19731)).GetHashCode();
                        innerState = -17;
                        break;
                    case -134:
                        innerState = thpdkw.nixbtw(109);
                        break;
                    case -133:
                        // Fallback exit returning the index-0 lookup test.
                        return thpdkw.nixbtq(0) != 0;
                    default:
                        innerState = thpdig.yxywsi(78);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Fifth link; its only method hands off to thpdec.qiasrp.
    /// </summary>
    internal static class thpdeb
    {
        /// <summary>
        /// Forwards to thpdec.qiasrp. The start and reset both use thpdkw.nixbtq(6), the same entry
        /// the length check compares against, so changing that entry affects both the path and the
        /// test.
        /// </summary>
        internal static bool didebu(ulong seed, string key, thpdiz context, out string message)
        {
            int hash = default;
            message = null;
            // Reduction by this link's own divisor before any test.
            seed %= (ulong)thpdkw.nixbtq(730);

            bool mixSeed = false;
            bool resolved = false;
            int outerState = thpdkw.nixbtq(6);
            while (!resolved)
            {
                outerState ^= thpdkw.nixbtq(780);
                switch (outerState)
                {
                    case 137:
                        // A seed at or above the bound goes on unmixed to thpdec.qiasrp.
                        if (seed >= (ulong)thpdkw.nixbtq(731))
                            return thpdec.qiasrp(seed, key, context, out message);
                        outerState = thpdkw.nixbtq(0);
                        break;
                    case 138:
                        // At or above the threshold, the loop ends with mixSeed false; otherwise 6
                        // is stored and XORed on the next pass.
                        if (seed % (ulong)thpdkw.nixbtq(732) >= (ulong)thpdkw.nixbtq(37))
                        {
                            resolved = true;
                            break;
                        }
                        outerState = 6;
                        break;
                    case 139:
                        outerState = 1;
                        break;
                    case 140:
                        mixSeed = true;
                        resolved = true;
                        break;
                    default:
                        outerState = thpdkw.nixbtq(6);
                        break;
                }
            }

            // The XOR with entry 733 applies only if state 140 was reached.
            if (mixSeed)
                seed ^= (ulong)thpdkw.nixbtq(733);
            ulong remainder = seed % (ulong)thpdkw.nixbtq(734);

            // The inner start comes from IronXL.WorkBook.sccrqp(84), with mask 1096 applied on
            // each pass.
            int innerState = IronXL.WorkBook.sccrqp(84);
            while (true)
            {
                innerState ^= thpdkw.nixbtq(1096);
                switch (innerState)
                {
                    case -134:
                        message.Substring(thpdkw.nixbtq(0), message.Length - thpdkw.nixbtq(1));
                        innerState = -9;
                        break;
                    case -133:
                        innerState = -13;
                        break;
                    case -132:
                        message = string.Format(thpdkv.nixbtn(19759), seed);
                        innerState = -14;
                        break;
                    case -131:
                        // Hashes the formatted remainder; runs independently of the formatting at
                        // -132.
                        hash = remainder.ToString(thpdkv.nixbtn(19775)).GetHashCode();
                        innerState = -10;
                        break;
                    case -130:
                        // At or above the minimum length, the possibly mixed seed goes to
                        // thpdec.qiasrp.
                        if (string.Concat(hash.ToString(), thpdkv.nixbtn(19773)).ToArray().Count() >= thpdkw.nixbtq(6))
                            return thpdec.qiasrp(seed, key, context, out message);
                        innerState = thpcxj.cvnqhs(107);
                        break;
                    case -129:
                        // Fallback exit returning the index-0 lookup test.
                        return thpdkw.nixbtq(0) != 0;
                    default:
                        innerState = IronXL.WorkBook.sccrqp(84);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Sixth link; its only method hands off to thpded.crfamv.
    /// </summary>
    internal static class thpdec
    {
        /// <summary>
        /// Forwards to thpded.crfamv. Here the second modulo test comes before the size check in
        /// the written order, but the order they run in depends only on the XORed state.
        /// </summary>
        internal static bool qiasrp(ulong seed, string key, thpdiz context, out string message)
        {
            int hash = default;
            message = null;
            // Reduction by this link's own divisor.
            seed %= (ulong)thpdkw.nixbtq(735);

            bool mixSeed = false;
            bool resolved = false;
            int outerState = thpdkw.nixbtq(486);
            while (!resolved)
            {
                outerState ^= thpdkw.nixbtq(1103);
                switch (outerState)
                {
                    case 139:
                        outerState = 24;
                        break;
                    case 140:
                        // Uses divisor index 737 with threshold index 4; at or above, the loop
                        // ends without mixing.
                        if (seed % (ulong)thpdkw.nixbtq(737) >= (ulong)thpdkw.nixbtq(4))
                        {
                            resolved = true;
                            break;
                        }
                        outerState = 29;
                        break;
                    case 141:
                        // A seed at or above this bound passes on unmixed.
                        if (seed >= (ulong)thpdkw.nixbtq(736))
                            return thpded.crfamv(seed, key, context, out message);
                        outerState = thpdkw.nixbtq(657);
                        break;
                    case 142:
                        mixSeed = true;
                        resolved = true;
                        break;
                    default:
                        outerState = thpdkw.nixbtq(486);
                        break;
                }
            }

            if (mixSeed)
                seed ^= (ulong)thpdkw.nixbtq(471);
            ulong remainder = seed % (ulong)thpdkw.nixbtq(738);

            // The inner start comes from thpdig.yxywsi(80), with mask 1101 applied on each pass.
            int innerState = thpdig.yxywsi(80);
            while (true)
            {
                innerState ^= thpdkw.nixbtq(1101);
                switch (innerState)
                {
                    case -138:
                        hash = remainder.ToString(thpdkv.nixbtn(19805)).GetHashCode();
                        innerState = -23;
                        break;
                    case -137:
                        message = string.Format(thpdkv.nixbtn(19811), seed);
                        innerState = -24;
                        break;
                    case -136:
                        // At or above the minimum length, the seed goes to thpded.crfamv and the
                        // callee's message replaces any text here.
                        if (string.Concat(hash.ToString(), thpdkv.nixbtn(19826)).ToArray().Count() >= thpdkw.nixbtq(6))
                            return thpded.crfamv(seed, key, context, out message);
                        innerState = -26;
                        break;
                    case -135:
                        message.Substring(thpdkw.nixbtq(0), message.Length - thpdkw.nixbtq(1));
                        innerState = -22;
                        break;
                    case -134:
                        innerState = -21;
                        break;
                    case -133:
                        // Fallback exit returning the index-0 lookup test.
                        return thpdkw.nixbtq(0) != 0;
                    default:
                        innerState = thpdig.yxywsi(80);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Seventh link; its only method hands off to thpdee.htxrcg.
    /// </summary>
    internal static class thpded
    {
        /// <summary>
        /// Forwards to thpdee.htxrcg, following the same steps: modulo, outer loop choosing whether
        /// to forward or mix, then the inner loop.
        /// </summary>
        internal static bool crfamv(ulong seed, string key, thpdiz context, out string message)
        {
            int hash = default;
            message = null;
            seed %= (ulong)thpdkw.nixbtq(739);

            bool mixSeed = false;
            bool resolved = false;
            // The outer start and reset use thpdkw.nixbtq(499), the same entry thpddx.ewlgqk uses
            // to start its inner loop.
            int outerState = thpdkw.nixbtq(499);
            while (!resolved)
            {
                outerState ^= thpdkw.nixbtq(996);
                switch (outerState)
                {
                    case 142:
                        // A remainder at or above the threshold ends the loop unmixed; below it,
                        // state 5 is stored and XORed again.
                        if (seed % (ulong)thpdkw.nixbtq(741) >= (ulong)thpdkw.nixbtq(18))
                        {
                            resolved = true;
                            break;
                        }
                        outerState = 5;
                        break;
                    case 143:
                        // A seed at or above the bound passes on unmixed.
                        if (seed >= (ulong)thpdkw.nixbtq(740))
                            return thpdee.htxrcg(seed, key, context, out message);
                        outerState = thpdkw.nixbtq(59);
                        break;
                    case 144:
                        outerState = 4;
                        break;
                    case 145:
                        mixSeed = true;
                        resolved = true;
                        break;
                    default:
                        outerState = thpdkw.nixbtq(499);
                        break;
                }
            }

            if (mixSeed)
                seed ^= (ulong)thpdkw.nixbtq(742);
            ulong remainder = seed % (ulong)thpdkw.nixbtq(743);

            int innerState = thpdkw.nixbtw(109);
            while (true)
            {
                innerState ^= thpdkw.nixbtq(762);
                switch (innerState)
                {
                    case -138:
                        // At or above the minimum length, the possibly mixed seed goes to
                        // thpdee.htxrcg.
                        if (string.Concat(hash.ToString(), thpdkv.nixbtn(19859)).ToArray().Count() >= thpdkw.nixbtq(6))
                            return thpdee.htxrcg(seed, key, context, out message);
                        innerState = -32;
                        break;
                    case -137:
                        message.Substring(thpdkw.nixbtq(0), message.Length - thpdkw.nixbtq(1));
                        innerState = -29;
                        break;
                    case -136:
                        message = string.Format(thpdkv.nixbtn(19866), seed);
                        innerState = -17;
                        break;
                    case -135:
                        innerState = -31;
                        break;
                    case -134:
                        hash = remainder.ToString(thpdkv.nixbtn(19883)).GetHashCode();
                        innerState = -18;
                        break;
                    case -133:
                        // Fallback exit returning the index-0 lookup test.
                        return thpdkw.nixbtq(0) != 0;
                    default:
                        innerState = thpdkw.nixbtw(109);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Eighth link; its only method hands off to thpdef.fqmpaz.
    /// </summary>
    internal static class thpdee
    {
        /// <summary>
        /// Forwards to thpdef.fqmpaz, with its own divisors and masks for both loops.
        /// </summary>
        internal static bool htxrcg(ulong seed, string key, thpdiz context, out string message)
        {
            int hash = default;
            message = null;
            seed %= (ulong)thpdkw.nixbtq(744);

            bool mixSeed = false;
            bool resolved = false;
            int outerState = thpdkw.nixbtq(44);
            while (!resolved)
            {
                outerState ^= thpdkw.nixbtq(1102);
                switch (outerState)
                {
                    case 152:
                        outerState = 13;
                        break;
                    case 153:
                        // A seed at or above the bound passes on unmixed.
                        if (seed >= (ulong)thpdkw.nixbtq(745))
                            return thpdef.fqmpaz(seed, key, context, out message);
                        outerState = 15;
                        break;
                    case 154:
                        // Threshold index 8; at or above it, the loop ends without mixing.
                        if (seed % (ulong)thpdkw.nixbtq(746) >= (ulong)thpdkw.nixbtq(8))
                        {
                            resolved = true;
                            break;
                        }
                        outerState = thpdkw.nixbtq(45);
                        break;
                    case 155:
                        mixSeed = true;
                        resolved = true;
                        break;
                    default:
                        outerState = thpdkw.nixbtq(44);
                        break;
                }
            }

            if (mixSeed)
                seed ^= (ulong)thpdkw.nixbtq(747);
            // The remainder divisor and the inner loop's start value both come from
            // thpdkw.nixbtq(480), so changing that entry changes both.
            ulong remainder = seed % (ulong)thpdkw.nixbtq(480);

            int innerState = thpdkw.nixbtq(480);
            while (true)
            {
                innerState ^= thpdkw.nixbtq(656);
                switch (innerState)
                {
                    case 136:
                        // At or above the minimum length, the seed goes to thpdef.fqmpaz.
                        if (string.Concat(hash.ToString(), thpdkv.nixbtn(19911)).ToArray().Count() >= thpdkw.nixbtq(6))
                            return thpdef.fqmpaz(seed, key, context, out message);
                        innerState = 31;
                        break;
                    case 137:
                        message = string.Format(thpdkv.nixbtn(19918), seed);
                        innerState = 26;
                        break;
                    case 138:
                        innerState = thpdkw.nixbtq(1064);
                        break;
                    case 139:
                        hash = remainder.ToString(thpdkv.nixbtn(19935)).GetHashCode();
                        innerState = 30;
                        break;
                    case 140:
                        message.Substring(thpdkw.nixbtq(0), message.Length - thpdkw.nixbtq(1));
                        innerState = 27;
                        break;
                    case 141:
                        // Fallback exit returning the index-0 lookup test.
                        return thpdkw.nixbtq(0) != 0;
                    default:
                        innerState = thpdkw.nixbtq(480);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Ninth link; its only method hands off to thpdeg.oaukwj.
    /// </summary>
    internal static class thpdef
    {
        /// <summary>
        /// Forwards to thpdeg.oaukwj. The outer start and reset use thpdig.yxywsi(92), the same
        /// call thpddy.ualgsk starts from, but with a different mask.
        /// </summary>
        internal static bool fqmpaz(ulong seed, string key, thpdiz context, out string message)
        {
            int hash = default;
            message = null;
            seed %= (ulong)thpdkw.nixbtq(748);

            bool mixSeed = false;
            bool resolved = false;
            int outerState = thpdig.yxywsi(92);
            while (!resolved)
            {
                outerState ^= thpdkw.nixbtq(1101);
                switch (outerState)
                {
                    case -144:
                        outerState = -31;
                        break;
                    case -143:
                        // A seed at or above the bound passes on unmixed.
                        if (seed >= (ulong)thpdkw.nixbtq(749))
                            return thpdeg.oaukwj(seed, key, context, out message);
                        outerState = thpdig.yxywsi(86);
                        break;
                    case -142:
                        // The second modulo uses divisor index 491 and threshold index 4.
                        if (seed % (ulong)thpdkw.nixbtq(491) >= (ulong)thpdkw.nixbtq(4))
                        {
                            resolved = true;
                            break;
                        }
                        outerState = -30;
                        break;
                    case -141:
                        mixSeed = true;
                        resolved = true;
                        break;
                    default:
                        outerState = thpdig.yxywsi(92);
                        break;
                }
            }

            if (mixSeed)
                seed ^= (ulong)thpdkw.nixbtq(750);
            // The remainder divisor comes from index 505.
            ulong remainder = seed % (ulong)thpdkw.nixbtq(505);

            int innerState = thpdkw.nixbtq(32);
            while (true)
            {
                innerState ^= thpdkw.nixbtq(1101);
                switch (innerState)
                {
                    case 147:
                        innerState = 2;
                        break;
                    case 148:
                        message.Substring(thpdkw.nixbtq(0), message.Length - thpdkw.nixbtq(1));
                        innerState = 9;
                        break;
                    case 149:
                        message = string.Format(thpdkv.nixbtn(19963), seed);
                        innerState = thpdkw.nixbtq(8);
                        break;
                    case 150:
                        hash = remainder.ToString(thpdkv.nixbtn(19976)).GetHashCode();
                        innerState = 6;
                        break;
                    case 151:
                        // At or above the minimum length, the seed goes to thpdeg.oaukwj.
                        if (string.Concat(hash.ToString(), thpdkv.nixbtn(19982)).ToArray().Count() >= thpdkw.nixbtq(6))
                            return thpdeg.oaukwj(seed, key, context, out message);
                        innerState = 4;
                        break;
                    case 152:
                        // Fallback exit returning the index-0 lookup test.
                        return thpdkw.nixbtq(0) != 0;
                    default:
                        innerState = thpdkw.nixbtq(32);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Tenth link; its only method hands off to thpdeh.aqrcyo.
    /// </summary>
    internal static class thpdeg
    {
        /// <summary>
        /// Forwards to thpdeh.aqrcyo, with the outer loop starting from thpdkw.nixbtq(59) and
        /// masked with entry 780.
        /// </summary>
        internal static bool oaukwj(ulong seed, string key, thpdiz context, out string message)
        {
            int hash = default;
            message = null;
            seed %= (ulong)thpdkw.nixbtq(751);

            bool mixSeed = false;
            bool resolved = false;
            int outerState = thpdkw.nixbtq(59);
            while (!resolved)
            {
                outerState ^= thpdkw.nixbtq(780);
                switch (outerState)
                {
                    case 144:
                        // A seed at or above the bound passes on unmixed.
                        if (seed >= (ulong)thpdkw.nixbtq(752))
                            return thpdeh.aqrcyo(seed, key, context, out message);
                        outerState = 24;
                        break;
                    case 145:
                        outerState = 27;
                        break;
                    case 146:
                        // Threshold index 38; at or above it, the loop ends without mixing.
                        if (seed % (ulong)thpdkw.nixbtq(753) >= (ulong)thpdkw.nixbtq(38))
                        {
                            resolved = true;
                            break;
                        }
                        outerState = 25;
                        break;
                    case 147:
                        mixSeed = true;
                        resolved = true;
                        break;
                    default:
                        outerState = thpdkw.nixbtq(59);
                        break;
                }
            }

            if (mixSeed)
                seed ^= (ulong)thpdkw.nixbtq(754);
            ulong remainder = seed % (ulong)thpdkw.nixbtq(755);

            // The inner start comes from thpdig.yxywsi(92), with mask 1098 applied on each pass.
            int innerState = thpdig.yxywsi(92);
            while (true)
            {
                innerState ^= thpdkw.nixbtq(1098);
                switch (innerState)
                {
                    case -149:
                        // At or above the minimum length, the possibly mixed seed goes to
                        // thpdeh.aqrcyo.
                        if (string.Concat(hash.ToString(), thpdkv.nixbtn(20015)).ToArray().Count() >= thpdkw.nixbtq(6))
                            return thpdeh.aqrcyo(seed, key, context, out message);
                        innerState = -29;
                        break;
                    case -148:
                        hash = remainder.ToString(thpdkv.nixbtn(20022)).GetHashCode();
                        innerState = -25;
                        break;
                    case -147:
                        innerState = thpdig.yxywsi(78);
                        break;
                    case -146:
                        message.Substring(thpdkw.nixbtq(0), message.Length - thpdkw.nixbtq(1));
                        innerState = -4;
                        break;
                    case -145:
                        message = string.Format(thpdkv.nixbtn(20020), seed);
                        innerState = -30;
                        break;
                    case -144:
                        // Fallback exit returning the index-0 lookup test.
                        return thpdkw.nixbtq(0) != 0;
                    default:
                        innerState = thpdig.yxywsi(92);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Eleventh link; its only method hands off to thpdei.fxrdeu.
    /// </summary>
    internal static class thpdeh
    {
        /// <summary>
        /// Forwards to thpdei.fxrdeu. The outer start comes from thpdkw.nixbtw rather than nixbtq,
        /// and the inner start from thpcxc.jqqmee.
        /// </summary>
        internal static bool aqrcyo(ulong seed, string key, thpdiz context, out string message)
        {
            int hash = default;
            message = null;
            seed %= (ulong)thpdkw.nixbtq(756);

            bool mixSeed = false;
            bool resolved = false;
            int outerState = thpdkw.nixbtw(115);
            while (!resolved)
            {
                outerState ^= thpdkw.nixbtq(481);
                switch (outerState)
                {
                    case -136:
                        // A seed at or above the bound passes on unmixed.
                        if (seed >= (ulong)thpdkw.nixbtq(757))
                            return thpdei.fxrdeu(seed, key, context, out message);
                        outerState = -22;
                        break;
                    case -135:
                        outerState = -23;
                        break;
                    case -134:
                        // Threshold index 5; below it, a state from thpdia.bevgxv is stored for
                        // the next pass.
                        if (seed % (ulong)thpdkw.nixbtq(758) >= (ulong)thpdkw.nixbtq(5))
                        {
                            resolved = true;
                            break;
                        }
                        outerState = thpdia.bevgxv(119);
                        break;
                    case -133:
                        mixSeed = true;
                        resolved = true;
                        break;
                    default:
                        outerState = thpdkw.nixbtw(115);
                        break;
                }
            }

            if (mixSeed)
                seed ^= (ulong)thpdkw.nixbtq(759);
            ulong remainder = seed % (ulong)thpdkw.nixbtq(760);

            int innerState = thpcxc.jqqmee(151);
            while (true)
            {
                innerState ^= thpdkw.nixbtq(855);
                switch (innerState)
                {
                    case -134:
                        // Stores the same nixbtw entry the outer loop starts from, to be XORed
                        // with this loop's mask.
                        innerState = thpdkw.nixbtw(115);
                        break;
                    case -133:
                        message = string.Format(thpdkv.nixbtn(20066), seed);
                        innerState = -17;
                        break;
                    case -132:
                        // At or above the minimum length, the seed goes to thpdei.fxrdeu.
                        if (string.Concat(hash.ToString(), thpdkv.nixbtn(20083)).ToArray().Count() >= thpdkw.nixbtq(6))
                            return thpdei.fxrdeu(seed, key, context, out message);
                        innerState = -23;
                        break;
                    case -131:
                        message.Substring(thpdkw.nixbtq(0), message.Length - thpdkw.nixbtq(1));
                        innerState = -19;
                        break;
                    case -130:
                        hash = remainder.ToString(thpdkv.nixbtn(20090)).GetHashCode();
                        innerState = -18;
                        break;
                    case -129:
                        // Fallback exit returning the index-0 lookup test.
                        return thpdkw.nixbtq(0) != 0;
                    default:
                        innerState = thpcxc.jqqmee(151);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Twelfth link; its only method hands off to thpdej.hgbsvp.
    /// </summary>
    internal static class thpdei
    {
        /// <summary>
        /// Forwards to thpdej.hgbsvp. Its second modulo test compares against thpdkw.nixbtq(6), the
        /// same entry used as the minimum in its length check.
        /// </summary>
        internal static bool fxrdeu(ulong seed, string key, thpdiz context, out string message)
        {
            int hash = default;
            message = null;
            seed %= (ulong)thpdkw.nixbtq(761);

            bool mixSeed = false;
            bool resolved = false;
            int outerState = thpdkw.nixbtw(114);
            while (!resolved)
            {
                outerState ^= thpdkw.nixbtq(1098);
                switch (outerState)
                {
                    case -152:
                        outerState = -28;
                        break;
                    case -151:
                        // A seed at or above the bound passes on unmixed.
                        if (seed >= (ulong)thpdkw.nixbtq(762))
                            return thpdej.hgbsvp(seed, key, context, out message);
                        outerState = -26;
                        break;
                    case -150:
                        if (seed % (ulong)thpdkw.nixbtq(763) >= (ulong)thpdkw.nixbtq(6))
                        {
                            resolved = true;
                            break;
                        }
                        outerState = -25;
                        break;
                    case -149:
                        mixSeed = true;
                        resolved = true;
                        break;
                    default:
                        outerState = thpdkw.nixbtw(114);
                        break;
                }
            }

            if (mixSeed)
                seed ^= (ulong)thpdkw.nixbtq(764);
            // The remainder divisor comes from index 52.
            ulong remainder = seed % (ulong)thpdkw.nixbtq(52);

            int innerState = thpdkw.nixbtq(5);
            while (true)
            {
                innerState ^= thpdkw.nixbtq(481);
                switch (innerState)
                {
                    case 145:
                        message.Substring(thpdkw.nixbtq(0), message.Length - thpdkw.nixbtq(1));
                        innerState = 6;
                        break;
                    case 146:
                        hash = remainder.ToString(thpdkv.nixbtn(20113)).GetHashCode();
                        innerState = thpdkw.nixbtq(6);
                        break;
                    case 147:
                        // At or above the minimum length, the seed goes to thpdej.hgbsvp.
                        if (string.Concat(hash.ToString(), thpdkv.nixbtn(20119)).ToArray().Count() >= thpdkw.nixbtq(6))
                            return thpdej.hgbsvp(seed, key, context, out message);
                        innerState = 5;
                        break;
                    case 148:
                        innerState = 4;
                        break;
                    case 149:
                        message = string.Format(thpdkv.nixbtn(20126), seed);
                        innerState = 1;
                        break;
                    case 150:
                        // Fallback exit returning the index-0 lookup test.
                        return thpdkw.nixbtq(0) != 0;
                    default:
                        innerState = thpdkw.nixbtq(5);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Thirteenth link; its only method hands off to thpdek.ueejwn.
    /// </summary>
    internal static class thpdej
    {
        /// <summary>
        /// Last method shown, forwarding to thpdek.ueejwn. Both loops start from thpdig.yxywsi(78)
        /// but use different masks (entries 656 and 1103), so they match different labels.
        /// </summary>
        internal static bool hgbsvp(ulong seed, string key, thpdiz context, out string message)
        {
            int hash = default;
            message = null;
            seed %= (ulong)thpdkw.nixbtq(765);

            bool mixSeed = false;
            bool resolved = false;
            int outerState = thpdig.yxywsi(78);
            while (!resolved)
            {
                outerState ^= thpdkw.nixbtq(656);
                switch (outerState)
                {
                    case -139:
                        outerState = -29;
                        break;
                    case -138:
                        // Threshold index 7; at or above it, the loop ends unmixed, and below it
                        // -18 is stored and XORed again.
                        if (seed % (ulong)thpdkw.nixbtq(767) >= (ulong)thpdkw.nixbtq(7))
                        {
                            resolved = true;
                            break;
                        }
                        outerState = -18;
                        break;
                    case -137:
                        // A seed at or above the bound goes on unmixed to thpdek.ueejwn.
                        if (seed >= (ulong)thpdkw.nixbtq(766))
                            return thpdek.ueejwn(seed, key, context, out message);
                        outerState = -32;
                        break;
                    case -136:
                        mixSeed = true;
                        resolved = true;
                        break;
                    default:
                        outerState = thpdig.yxywsi(78);
                        break;
                }
            }

            if (mixSeed)
                seed ^= (ulong)thpdkw.nixbtq(768);
            ulong remainder = seed % (ulong)thpdkw.nixbtq(428);

            int innerState = thpdig.yxywsi(78);
            while (true)
            {
                innerState ^= thpdkw.nixbtq(1103);
                switch (innerState)
                {
                    case -142:
                        // Hashes the remainder formatted with a looked-up format; read only by the
                        // length check at -138.
                        hash = remainder.ToString(thpdkv.nixbtn(20171)).GetHashCode();
                        innerState = -27;
                        break;
                    case -141:
                        innerState = -32;
                        break;
                    case -140:
                        message.Substring(thpdkw.nixbtq(0), message.Length - thpdkw.nixbtq(1));
                        innerState = thpdia.bevgxv(123);
                        break;
                    case -139:
                        message = string.Format(thpdkv.nixbtn(20169), seed);
                        innerState = -25;
                        break;
                    case -138:
                        // At or above the minimum length, the possibly mixed seed goes to
                        // thpdek.ueejwn, whose message becomes this method's output.
                        if (string.Concat(hash.ToString(), thpdkv.nixbtn(20190)).ToArray().Count() >= thpdkw.nixbtq(6))
                            return thpdek.ueejwn(seed, key, context, out message);
                        innerState = -26;
                        break;
                    case -137:
                        // Fallback exit returning the index-0 lookup test, ending the chain at
                        // this link.
                        return thpdkw.nixbtq(0) != 0;
                    default:
                        innerState = thpdig.yxywsi(78);
                        break;
                }
            }
        }
    }
}
