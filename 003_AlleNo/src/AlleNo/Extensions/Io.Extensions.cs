/*
 * Two chains of static stages pass a numeric seed from one stage to the next, together with a name
 * and a kind value. The bool chain runs from pmjclx.wcnsxe through pmjcly, pmjclz, pmjcma, pmjcmb,
 * pmjcmc and pmjcmd to pmjcme.otwaks, which then calls pmjcti.wstwui. The void chain runs from
 * pmjcmf.qeesvn through pmjcmg to pmjcmk and ends by calling pmjcml.lkdtme. Each stage from wcnsxe
 * to qqkvfw, and from ckwpfy to xpuasc, reduces the seed modulo a number from pmjcxb.qwfbnn and
 * steers through loops whose switch value is XORed with a looked-up key on every pass, so those
 * looked-up numbers, not the literal labels, decide the route. A stage can end its chain by
 * returning from its inner loop, and then no later stage runs. Only otwaks reads name and kind and
 * the static flag hskkcj; the other stages just forward them.
 */
using IronXL.Exceptions;
using System;
using System.Linq;
using System.Xml;
using IronSoftware.Drawing;
using IronXL.Formatting;
namespace AlleNo.Extensions
{
    /// <summary>
    /// First stage of the bool chain; it keeps no state and either forwards the seed to
    /// pmjcly.egeyab or ends the chain from its inner loop.
    /// </summary>
    internal static class pmjclx
    {

        /// <summary>
        /// The result is either an early value from the inner loop or whatever egeyab and the
        /// stages after it return. message starts as null so the out parameter is assigned on every
        /// path.
        /// </summary>
        internal static bool wcnsxe(ulong seed, string name, pmjcve kind, out string message)
        {
            message = null;
            int hash = default;
            // Bringing the seed below the looked-up modulus bounds every later comparison; for
            // example 1000 % 7 gives 6. A zero modulus would throw DivideByZeroException.
            seed %= (ulong)pmjcxb.qwfbnn(237);
            // state holds the value before XOR, and the switch matches state ^ key, so stored
            // numbers and case labels differ by the key.
            int state = pmjcxb.qwfbnn(0);
            ulong remainder;
            while (true)
            {
                // Because the key is applied at the top of every pass, values assigned inside the
                // cases are also XORed before matching; XOR with the same key twice restores a
                // value, e.g. 5 ^ 3 = 6 and 6 ^ 3 = 5.
                state ^= pmjcxb.qwfbnn(989);
                switch (state)
                {
                    case 110:
                        // Compares the seed's remainder under one looked-up divisor with a second
                        // looked-up bound; the loop continues from state 1 only when the remainder
                        // is lower, otherwise break moves on to the remainder step.
                        if (seed % (ulong)pmjcxb.qwfbnn(239) < (ulong)pmjcxb.qwfbnn(7))
                        {
                            state = 1;
                            continue;
                        }
                        break;
                    case 111:
                        state = pmjcxb.qwfbnn(655);
                        continue;
                    case 112:
                        // A seed below the looked-up threshold keeps this loop running; any other
                        // seed goes straight to egeyab and skips the remainder and inner-loop
                        // work.
                        if (seed < (ulong)pmjcxb.qwfbnn(238))
                        {
                            state = 30;
                            continue;
                        }
                        return pmjcly.egeyab(seed, name, kind, out message);
                    case 113:
                        // Folds a looked-up mask into the seed with XOR; the changed seed is what
                        // the inner loop formats and what is finally forwarded.
                        seed ^= (ulong)pmjcxb.qwfbnn(240);
                        break;

                    default:
                        // Restoring the start value makes the same unmatched value come round on
                        // the next pass, so the loop only moves on when that start value matches a
                        // case.
                        state = pmjcxb.qwfbnn(0);
                        continue;
                }
                // Reached only when the outer switch ends with break; the remainder is the value
                // the inner loop hashes.
                remainder = (seed % (ulong)pmjcxb.qwfbnn(7));

                // The inner loop uses the same XOR-and-switch scheme with its own start value from
                // ConditionalFormattingRule.karrbg and its own key.
                int step = IronXL.Formatting.ConditionalFormattingRule.karrbg(72);
                while (true)
                {
                    step ^= pmjcxb.qwfbnn(989);
                    switch (step)
                    {
                        case -116:
                            // Adding the int hash to a looked-up string concatenates them, and the
                            // characters are then counted; hash 42 plus a three-character text
                            // gives 5 characters. If this case runs before the hash case, hash is
                            // still 0.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + pmjcxa.qwfbnk(4526))) < pmjcxb.qwfbnn(6))
                            {
                                step = -2;
                                continue;
                            }
                            // break leaves the inner loop and then the outer loop, which sends the
                            // seed on to egeyab.
                            break;
                        case -115:
                            // The remainder is formatted with a looked-up format string, and only
                            // the string's hash code is kept for the length check.
                            hash = remainder.ToString(pmjcxa.qwfbnk(4183)).GetHashCode();
                            step = IronXL.Formatting.ConditionalFormattingRule.karrbg(74);
                            continue;
                        case -114:
                            // Builds message from the current seed with a looked-up format; it is
                            // the only value message can hold on this stage's early exit.
                            message = string.Format(pmjcxa.qwfbnk(4181), seed);
                            step = -32;
                            continue;
                        case -113:
                            step = -1;
                            continue;
                        case -112:
                            message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                            step = -31;
                            continue;
                        case -111:
                            // Early exit: the result is qwfbnn(0) compared with zero, and egeyab
                            // and all later stages, including otwaks and its flag, are skipped.
                            return pmjcxb.qwfbnn(0) != 0;

                        default:
                            step = IronXL.Formatting.ConditionalFormattingRule.karrbg(72);
                            continue;
                    }
                    break;
                }
                break;

            }
            // Reached after the inner loop breaks, so the seed as it now stands goes on to the
            // next stage.
            return pmjcly.egeyab(seed, name, kind, out message);
        }
    }
    /// <summary>
    /// Second stage of the bool chain; it has the same shape as pmjclx but uses its own keys and
    /// divisors and forwards to pmjclz.fwaikj.
    /// </summary>
    internal static class pmjcly
    {

        /// <summary>
        /// name and kind are only passed on; the bool comes either from the inner loop's early
        /// return or from fwaikj.
        /// </summary>
        internal static bool egeyab(ulong seed, string name, pmjcve kind, out string message)
        {
            message = null;
            int hash = default;
            // The incoming seed, already reduced and possibly XORed by wcnsxe, is reduced again
            // under this stage's own modulus.
            seed %= (ulong)pmjcxb.qwfbnn(241);
            int state = pmjcxb.qwfbnn(20);
            ulong remainder;
            while (true)
            {
                // Each pass XORs with this stage's key before matching, so the literal assignments
                // in the cases below are pre-XOR values.
                state ^= pmjcxb.qwfbnn(35);
                switch (state)
                {
                    case 118:
                        // Only a remainder below the looked-up bound continues the loop; any other
                        // remainder breaks out to the hashing step.
                        if (seed % (ulong)pmjcxb.qwfbnn(243) < (ulong)pmjcxb.qwfbnn(20))
                        {
                            state = pmjcxb.qwfbnn(40);
                            continue;
                        }
                        break;
                    case 119:
                        state = 3;
                        continue;
                    case 120:
                        // A seed under the threshold loops again; otherwise fwaikj is called
                        // directly and its result returned.
                        if (seed < (ulong)pmjcxb.qwfbnn(242))
                        {
                            state = 2;
                            continue;
                        }
                        return pmjclz.fwaikj(seed, name, kind, out message);
                    case 121:
                        // Alters the seed by XOR before break, so both the inner loop and fwaikj
                        // see the masked value.
                        seed ^= (ulong)pmjcxb.qwfbnn(244);
                        break;

                    default:
                        state = pmjcxb.qwfbnn(20);
                        continue;
                }
                // Remainder of the seed under this stage's divisor, which feeds the hash case of
                // the inner loop.
                remainder = (seed % (ulong)pmjcxb.qwfbnn(245));

                // The inner start value here comes from qwfbnn, not from karrbg as in wcnsxe.
                int step = pmjcxb.qwfbnn(6);
                while (true)
                {
                    step ^= pmjcxb.qwfbnn(582);
                    switch (step)
                    {
                        case 113:
                            // Hash of the formatted remainder; the length check uses it together
                            // with a looked-up suffix.
                            hash = remainder.ToString(pmjcxa.qwfbnk(4164)).GetHashCode();
                            step = 7;
                            continue;
                        case 114:
                            step = pmjcxb.qwfbnn(0);
                            continue;
                        case 115:
                            message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                            step = 4;
                            continue;
                        case 116:
                            // message carries the seed formatted with a looked-up pattern when
                            // this case is reached.
                            message = string.Format(pmjcxa.qwfbnk(4170), seed);
                            step = 1;
                            continue;
                        case 117:
                            // The character count of hash followed by the looked-up text decides
                            // the path: below the bound the loop continues from step 6, otherwise
                            // break ends both loops and fwaikj runs.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + pmjcxa.qwfbnk(4218))) < pmjcxb.qwfbnn(6))
                            {
                                step = 6;
                                continue;
                            }
                            break;
                        case 118:
                            // Returning here ends the chain at this stage; fwaikj and everything
                            // after it do not run.
                            return pmjcxb.qwfbnn(0) != 0;

                        default:
                            step = pmjcxb.qwfbnn(6);
                            continue;
                    }
                    break;
                }
                break;

            }
            // Normal hand-off: the seed, name and kind go to fwaikj, and its result is returned
            // unchanged.
            return pmjclz.fwaikj(seed, name, kind, out message);
        }
    }
    /// <summary>
    /// Third stage of the bool chain, forwarding to pmjcma.focvdz unless its inner loop returns
    /// first.
    /// </summary>
    internal static class pmjclz
    {

        /// <summary>
        /// Same contract as the earlier stages: message is cleared first, and the result comes from
        /// the early return or from focvdz.
        /// </summary>
        internal static bool fwaikj(ulong seed, string name, pmjcve kind, out string message)
        {
            message = null;
            int hash = default;
            // Reduces the seed again; with several moduli applied in turn, the seed can never
            // exceed the smallest modulus reached so far minus one.
            seed %= (ulong)pmjcxb.qwfbnn(246);
            int state = pmjcxb.qwfbnn(498);
            ulong remainder;
            while (true)
            {
                // Outer loop key for this stage; the start value is also restored by the default
                // case.
                state ^= pmjcxb.qwfbnn(835);
                switch (state)
                {
                    case 109:
                        // The threshold case comes first here; a seed under the threshold
                        // continues the loop, and anything else passes directly to focvdz.
                        if (seed < (ulong)pmjcxb.qwfbnn(247))
                        {
                            state = 24;
                            continue;
                        }
                        return pmjcma.focvdz(seed, name, kind, out message);
                    case 110:
                        // A remainder below the bound continues the loop from a looked-up state;
                        // otherwise break leads into the remainder step.
                        if (seed % (ulong)pmjcxb.qwfbnn(63) < (ulong)pmjcxb.qwfbnn(7))
                        {
                            state = pmjcxb.qwfbnn(4);
                            continue;
                        }
                        break;
                    case 111:
                        state = 25;
                        continue;
                    case 112:
                        // XOR mask for this stage; break then runs the remainder and inner loop on
                        // the masked seed.
                        seed ^= (ulong)pmjcxb.qwfbnn(248);
                        break;

                    default:
                        state = pmjcxb.qwfbnn(498);
                        continue;
                }
                // The divisor comes from the table, so the range of remainder depends on that
                // looked-up number.
                remainder = (seed % (ulong)pmjcxb.qwfbnn(249));

                // The inner loop's start value comes from pmjcvo.yqlekq, and on each pass it is
                // XORed with the key from qwfbnn(33).
                int step = pmjcvo.yqlekq(85);
                while (true)
                {
                    step ^= pmjcxb.qwfbnn(33);
                    switch (step)
                    {
                        case -116:
                            // The remainder is formatted and hashed here; the result is only used
                            // by the count check that follows.
                            hash = remainder.ToString(pmjcxa.qwfbnk(4195)).GetHashCode();
                            step = -2;
                            continue;
                        case -115:
                            // The count of hash digits plus the suffix characters decides whether
                            // the loop continues or breaks toward focvdz; for example hash -7
                            // gives two characters before the suffix.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + pmjcxa.qwfbnk(4193))) < pmjcxb.qwfbnn(6))
                            {
                                step = -3;
                                continue;
                            }
                            break;
                        case -114:
                            message = string.Format(pmjcxa.qwfbnk(4202), seed);
                            step = -4;
                            continue;
                        case -113:
                            message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                            // The next step value comes from pmjcwe.frqdxc and is XORed like the
                            // others before matching.
                            step = pmjcwe.frqdxc(114);
                            continue;
                        case -112:
                            step = -29;
                            continue;
                        case -111:
                            // Early return with the qwfbnn(0) comparison; focvdz is not called.
                            return pmjcxb.qwfbnn(0) != 0;

                        default:
                            step = pmjcvo.yqlekq(85);
                            continue;
                    }
                    break;
                }
                break;

            }
            // Forward to focvdz with the seed as this stage left it.
            return pmjcma.focvdz(seed, name, kind, out message);
        }
    }
    /// <summary>
    /// Fourth stage of the bool chain; it forwards to pmjcmb.dxsuir.
    /// </summary>
    internal static class pmjcma
    {

        /// <summary>
        /// Result is the early inner-loop value or dxsuir's result; name and kind are not read
        /// here.
        /// </summary>
        internal static bool focvdz(ulong seed, string name, pmjcve kind, out string message)
        {
            message = null;
            int hash = default;
            // Another modulus reduction; a zero from the table would throw here before any state
            // work.
            seed %= (ulong)pmjcxb.qwfbnn(250);
            int state = pmjcxb.qwfbnn(655);
            ulong remainder;
            while (true)
            {
                // This stage's outer key; a case whose assigned value, XORed with this key,
                // matches no label falls to default and restarts from the start value.
                state ^= pmjcxb.qwfbnn(32);
                switch (state)
                {
                    case 113:
                        // A remainder below the looked-up bound continues the loop; otherwise
                        // break leads on to hashing.
                        if (seed % (ulong)pmjcxb.qwfbnn(252) < (ulong)pmjcxb.qwfbnn(20))
                        {
                            state = 24;
                            continue;
                        }
                        break;
                    case 114:
                        state = pmjcxb.qwfbnn(486);
                        continue;
                    case 115:
                        // A seed below the threshold loops again; otherwise the stage returns
                        // dxsuir's result at once.
                        if (seed < (ulong)pmjcxb.qwfbnn(251))
                        {
                            state = 29;
                            continue;
                        }
                        return pmjcmb.dxsuir(seed, name, kind, out message);
                    case 116:
                        // XOR mask before the inner loop; the masked seed is what dxsuir receives.
                        seed ^= (ulong)pmjcxb.qwfbnn(253);
                        break;

                    default:
                        state = pmjcxb.qwfbnn(655);
                        continue;
                }
                // The remainder under this stage's divisor feeds the hash case.
                remainder = (seed % (ulong)pmjcxb.qwfbnn(254));

                // The inner loop has its own start value and key, independent of the outer loop's.
                int step = pmjcxb.qwfbnn(1061);
                while (true)
                {
                    step ^= pmjcxb.qwfbnn(883);
                    switch (step)
                    {
                        case 110:
                            // If the concatenated hash text is shorter than the bound, the loop
                            // continues; otherwise break ends both loops and dxsuir is called.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + pmjcxa.qwfbnk(4121))) < pmjcxb.qwfbnn(6))
                            {
                                step = 31;
                                continue;
                            }
                            break;
                        case 111:
                            step = pmjcxb.qwfbnn(5);
                            continue;
                        case 112:
                            message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                            step = 30;
                            continue;
                        case 113:
                            // Hashes the formatted remainder; the count check combines this value
                            // with a suffix.
                            hash = remainder.ToString(pmjcxa.qwfbnk(4098)).GetHashCode();
                            step = 3;
                            continue;
                        case 114:
                            // message is set from the seed with a looked-up pattern.
                            message = string.Format(pmjcxa.qwfbnk(4096), seed);
                            step = 29;
                            continue;
                        case 115:
                            // Early exit ends the bool chain here, with the qwfbnn(0) comparison
                            // as the result.
                            return pmjcxb.qwfbnn(0) != 0;

                        default:
                            step = pmjcxb.qwfbnn(1061);
                            continue;
                    }
                    break;
                }
                break;

            }
            // Hand-off to dxsuir with the updated seed.
            return pmjcmb.dxsuir(seed, name, kind, out message);
        }
    }
    /// <summary>
    /// Fifth stage of the bool chain; it forwards to pmjcmc.cxbojt.
    /// </summary>
    internal static class pmjcmb
    {

        /// <summary>
        /// Follows the pattern of the earlier stages: message is nulled first, the seed is reduced,
        /// an outer and an inner loop run, then the seed is forwarded.
        /// </summary>
        internal static bool dxsuir(ulong seed, string name, pmjcve kind, out string message)
        {
            message = null;
            int hash = default;
            // Reduces the seed modulo this stage's looked-up value.
            seed %= (ulong)pmjcxb.qwfbnn(255);
            int state = pmjcxb.qwfbnn(1033);
            ulong remainder;
            while (true)
            {
                state ^= pmjcxb.qwfbnn(32);
                switch (state)
                {
                    case 117:
                        // A seed below the threshold continues the loop; any other seed goes to
                        // cxbojt immediately.
                        if (seed < (ulong)pmjcxb.qwfbnn(256))
                        {
                            state = 26;
                            continue;
                        }
                        return pmjcmc.cxbojt(seed, name, kind, out message);
                    case 118:
                        // Only a remainder below the bound continues the loop; a larger one breaks
                        // to the remainder step.
                        if (seed % (ulong)pmjcxb.qwfbnn(257) < (ulong)pmjcxb.qwfbnn(12))
                        {
                            state = 20;
                            continue;
                        }
                        break;
                    case 119:
                        state = 27;
                        continue;
                    case 120:
                        // Masks the seed with XOR and then runs the inner loop on it.
                        seed ^= (ulong)pmjcxb.qwfbnn(258);
                        break;

                    default:
                        state = pmjcxb.qwfbnn(1033);
                        continue;
                }
                // The divisor index differs from the other stages, so the range of remainder
                // differs too.
                remainder = (seed % (ulong)pmjcxb.qwfbnn(8));

                // The inner loop starts from a looked-up value and XORs it with qwfbnn(34) on each
                // pass.
                int step = pmjcxb.qwfbnn(1061);
                while (true)
                {
                    step ^= pmjcxb.qwfbnn(34);
                    switch (step)
                    {
                        case 114:
                            message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                            step = pmjcxb.qwfbnn(127);
                            continue;
                        case 115:
                            // Hash of the remainder formatted with a looked-up format string.
                            hash = remainder.ToString(pmjcxa.qwfbnk(4151)).GetHashCode();
                            step = 25;
                            continue;
                        case 116:
                            step = 27;
                            continue;
                        case 117:
                            message = string.Format(pmjcxa.qwfbnk(4149), seed);
                            step = 29;
                            continue;
                        case 118:
                            // The length of hash plus the suffix decides between continuing the
                            // loop and breaking toward cxbojt.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + pmjcxa.qwfbnk(4132))) < pmjcxb.qwfbnn(6))
                            {
                                step = 26;
                                continue;
                            }
                            break;
                        case 119:
                            // Early exit; cxbojt and the later stages are skipped.
                            return pmjcxb.qwfbnn(0) != 0;

                        default:
                            step = pmjcxb.qwfbnn(1061);
                            continue;
                    }
                    break;
                }
                break;

            }
            // Normal path: the seed as this stage left it goes to cxbojt, whose result is
            // returned.
            return pmjcmc.cxbojt(seed, name, kind, out message);
        }
    }
    /// <summary>
    /// Sixth stage of the bool chain; it forwards to pmjcmd.qqkvfw.
    /// </summary>
    internal static class pmjcmc
    {

        /// <summary>
        /// message is cleared first; the result is the early inner-loop value or qqkvfw's result.
        /// </summary>
        internal static bool cxbojt(ulong seed, string name, pmjcve kind, out string message)
        {
            message = null;
            int hash = default;
            // Modulus reduction with this stage's own table value.
            seed %= (ulong)pmjcxb.qwfbnn(259);
            int state = pmjcxb.qwfbnn(1061);
            ulong remainder;
            while (true)
            {
                state ^= pmjcxb.qwfbnn(1084);
                switch (state)
                {
                    case 114:
                        // A seed below the threshold loops again from a looked-up state; any other
                        // seed goes directly to qqkvfw.
                        if (seed < (ulong)pmjcxb.qwfbnn(260))
                        {
                            state = pmjcxb.qwfbnn(480);
                            continue;
                        }
                        return pmjcmd.qqkvfw(seed, name, kind, out message);
                    case 115:
                        // A remainder below the bound continues the loop; otherwise break goes on
                        // to the remainder step.
                        if (seed % (ulong)pmjcxb.qwfbnn(261) < (ulong)pmjcxb.qwfbnn(46))
                        {
                            state = 27;
                            continue;
                        }
                        break;
                    case 116:
                        state = 26;
                        continue;
                    case 117:
                        // XOR mask, then the inner loop, as in the earlier stages.
                        seed ^= (ulong)pmjcxb.qwfbnn(262);
                        break;

                    default:
                        state = pmjcxb.qwfbnn(1061);
                        continue;
                }
                // The remainder under this stage's divisor is what the hash case formats.
                remainder = (seed % (ulong)pmjcxb.qwfbnn(263));

                // The inner start value comes from ConditionalFormattingRule.karrbg, so the
                // negative case labels below are matched after XOR with qwfbnn(34).
                int step = IronXL.Formatting.ConditionalFormattingRule.karrbg(74);
                while (true)
                {
                    step ^= pmjcxb.qwfbnn(34);
                    switch (step)
                    {
                        case -109:
                            // The formatted remainder is hashed and feeds the length check.
                            hash = remainder.ToString(pmjcxa.qwfbnk(4141)).GetHashCode();
                            step = IronXL.Formatting.ConditionalFormattingRule.karrbg(75);
                            continue;
                        case -108:
                            // A short hash-plus-suffix text continues the loop; otherwise break
                            // ends both loops and qqkvfw runs.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + pmjcxa.qwfbnk(4307))) < pmjcxb.qwfbnn(6))
                            {
                                step = -8;
                                continue;
                            }
                            break;
                        case -107:
                            message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                            step = -9;
                            continue;
                        case -106:
                            step = -7;
                            continue;
                        case -105:
                            // message is built from the seed before the loop moves on.
                            message = string.Format(pmjcxa.qwfbnk(4309), seed);
                            step = -6;
                            continue;
                        case -104:
                            // Early exit ending the chain at this stage.
                            return pmjcxb.qwfbnn(0) != 0;

                        default:
                            step = IronXL.Formatting.ConditionalFormattingRule.karrbg(74);
                            continue;
                    }
                    break;
                }
                break;

            }
            // Forwards the seed to qqkvfw.
            return pmjcmd.qqkvfw(seed, name, kind, out message);
        }
    }
    /// <summary>
    /// Last numeric stage of the bool chain; it forwards to pmjcme.otwaks, where name and kind are
    /// first used.
    /// </summary>
    internal static class pmjcmd
    {

        /// <summary>
        /// The bool comes from an early inner-loop return or from otwaks, so reaching otwaks needs
        /// every earlier stage to have broken out rather than returned.
        /// </summary>
        internal static bool qqkvfw(ulong seed, string name, pmjcve kind, out string message)
        {
            message = null;
            int hash = default;
            seed %= (ulong)pmjcxb.qwfbnn(264);
            // The outer start value comes from karrbg, which is why the labels below are negative
            // after XOR.
            int state = IronXL.Formatting.ConditionalFormattingRule.karrbg(74);
            ulong remainder;
            while (true)
            {
                state ^= pmjcxb.qwfbnn(989);
                switch (state)
                {
                    case -116:
                        // A seed below the threshold continues the loop; any other seed goes
                        // directly to otwaks.
                        if (seed < (ulong)pmjcxb.qwfbnn(265))
                        {
                            state = -2;
                            continue;
                        }
                        return pmjcme.otwaks(seed, name, kind, out message);
                    case -115:
                        state = -3;
                        continue;
                    case -114:
                        // A remainder below the bound continues the loop from a state from
                        // pmjcvo.yqlekq; otherwise break leads to the remainder step.
                        if (seed % (ulong)pmjcxb.qwfbnn(266) < (ulong)pmjcxb.qwfbnn(14))
                        {
                            state = pmjcvo.yqlekq(85);
                            continue;
                        }
                        break;
                    case -113:
                        // Masks the seed before the inner loop; otwaks then adds the current
                        // millisecond to this masked value.
                        seed ^= (ulong)pmjcxb.qwfbnn(267);
                        break;

                    default:
                        state = IronXL.Formatting.ConditionalFormattingRule.karrbg(74);
                        continue;
                }
                // The remainder under this stage's divisor feeds the hash case.
                remainder = (seed % (ulong)pmjcxb.qwfbnn(268));

                // The inner loop's start value comes from pmjcvo.yqlekq and is XORed with
                // qwfbnn(1020) on each pass.
                int step = pmjcvo.yqlekq(82);
                while (true)
                {
                    step ^= pmjcxb.qwfbnn(1020);
                    switch (step)
                    {
                        case -113:
                            message = string.Format(pmjcxa.qwfbnk(4292), seed);
                            step = -25;
                            continue;
                        case -112:
                            // The count check decides between looping again and breaking out to
                            // otwaks.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + pmjcxa.qwfbnk(4347))) < pmjcxb.qwfbnn(6))
                            {
                                step = -6;
                                continue;
                            }
                            break;
                        case -111:
                            step = pmjcvo.yqlekq(81);
                            continue;
                        case -110:
                            message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                            step = -31;
                            continue;
                        case -109:
                            hash = remainder.ToString(pmjcxa.qwfbnk(4348)).GetHashCode();
                            step = -27;
                            continue;
                        case -108:
                            // Early exit; otwaks is not reached, so hskkcj is left as it is.
                            return pmjcxb.qwfbnn(0) != 0;

                        default:
                            step = pmjcvo.yqlekq(82);
                            continue;
                    }
                    break;
                }
                break;

            }
            // Hands the reduced seed, name and kind to otwaks.
            return pmjcme.otwaks(seed, name, kind, out message);
        }
    }
    /// <summary>
    /// Final decision stage of the bool chain, the only one that keeps state between calls.
    /// </summary>
    internal static class pmjcme
    {
        /// <summary>
        /// Latching flag: it is assigned only while false, so once set to true it stays true for
        /// the rest of the process and sends every later call into the mode 0 loop.
        /// </summary>
        internal static bool hskkcj;
        /// <summary>
        /// When the flag is set, the result comes from the mode 0 loop and wstwui is never called;
        /// when it is not set, the result is wstwui's.
        /// </summary>
        internal static bool otwaks(ulong seed, string name, pmjcve kind, out string message)
        {
            message = null;
            // Adding the current millisecond (0 to 999) makes the seed depend on time of day; for
            // example seed 500 at millisecond 250 becomes 750. Calls with the same inputs can
            // therefore differ.
            seed = seed + (ulong)DateTime.Now.Millisecond;
            // combined is the seed's default decimal text followed by name and kind in a looked-up
            // format; concatenation never yields null, so the nullable annotation has no effect.
            string? combined = seed.ToString() + string.Format(pmjcxa.qwfbnk(4322), name, kind);
            if (!hskkcj)
            {
                // The flag turns true only if combined equals the seed formatted with a different
                // looked-up format string.
                hskkcj = combined == seed.ToString(pmjcxa.qwfbnk(4240));
            }
            // mode 0 is chosen only while the flag is set; mode 1 skips the loop and goes straight
            // to wstwui.
            int mode;
            if (hskkcj)
                mode = 0;
            else
                mode = 1;
            if (mode == 0)
            {
                // step drives the nested switch, and state drives the outer one; both are XORed
                // with looked-up keys as the loop runs.
                int step = IronXL.Formatting.ConditionalFormattingRule.karrbg(74);
                int state = 25;
                // The only way out of this loop is the return in the nested switch: the break
                // statements inside it end that switch, not the loop.
                while (true)
                {
                    state ^= pmjcxb.qwfbnn(1084);
                    switch (state)
                    {
                        case 116:
                            state = 26;
                            continue;
                        case 117:
                            step = IronXL.Formatting.ConditionalFormattingRule.karrbg(74);
                            state = 25;
                            continue;
                        case 118:
                            // Nested dispatch on step; each matched case leads to step being XORed
                            // with qwfbnn(989) and state set to qwfbnn(127) before the next pass.
                            switch (step)
                            {
                                case -116:
                                    // message names the kind value through a looked-up format.
                                    message = string.Format(pmjcxa.qwfbnk(4246), kind);
                                    step = -2;
                                    break;
                                case -115:
                                    step = -3;
                                    break;
                                case -114:
                                    message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                                    step = pmjcvo.yqlekq(85);
                                    break;
                                case -113:
                                    // Returns the result of comparing qwfbnn(1) with zero, which
                                    // is the only way this loop ends.
                                    return pmjcxb.qwfbnn(1) != 0;
                                default:
                                    // An unmatched step sets state to 27 and skips the step XOR,
                                    // so the outer switch picks the next branch.
                                    state = 27;
                                    continue;
                            }
                            step ^= pmjcxb.qwfbnn(989);
                            state = pmjcxb.qwfbnn(127);
                            continue;
                        case 119:
                            // Changes step without running the nested switch, so the next nested
                            // match sees the XORed value.
                            step ^= pmjcxb.qwfbnn(989);
                            state = pmjcxb.qwfbnn(127);
                            continue;
                        default:
                            state = pmjcxb.qwfbnn(127);
                            continue;
                    }
                }
            }
            // Reached only when hskkcj is false; name, kind and the out message go to
            // pmjcti.wstwui, and the seed is dropped.
            return pmjcti.wstwui(name, kind, out message);
        }

    }
    /// <summary>
    /// Entry point of the void chain; the caller supplies only name and kind.
    /// </summary>
    internal static class pmjcmf
    {
        /// <summary>
        /// The starting seed is fixed by the table instead of being passed in, so every call begins
        /// the chain from the same number.
        /// </summary>
        public static void qeesvn(string name, pmjcve kind)
        {

            ulong seed = (ulong)pmjcxb.qwfbnn(269);
            // No result comes back; any effect comes from the stages reached through ckwpfy.
            pmjcmg.ckwpfy(seed, name, kind);
        }
    }
    /// <summary>
    /// First stage of the void chain; it forwards to pmjcmh.abdowe unless its inner loop returns.
    /// </summary>
    internal static class pmjcmg
    {

        /// <summary>
        /// Works like the bool stages, but with no result and no message; an early return simply
        /// stops the chain.
        /// </summary>
        internal static void ckwpfy(ulong seed, string name, pmjcve kind)
        {
            int hash = default;
            // Reduces the fixed seed modulo a looked-up value.
            seed %= (ulong)pmjcxb.qwfbnn(270);
            int state = pmjcxb.qwfbnn(0);
            ulong remainder;
            while (true)
            {
                state ^= pmjcxb.qwfbnn(835);
                switch (state)
                {
                    case 117:
                        // A remainder below the bound continues the loop; otherwise break leads on
                        // to the remainder step.
                        if (seed % (ulong)pmjcxb.qwfbnn(119) < (ulong)pmjcxb.qwfbnn(8))
                        {
                            state = 14;
                            continue;
                        }
                        break;
                    case 118:
                        // A seed below the threshold loops again; any other seed goes to abdowe,
                        // and then this stage returns.
                        if (seed < (ulong)pmjcxb.qwfbnn(271))
                        {
                            state = pmjcxb.qwfbnn(6);
                            continue;
                        }
                        pmjcmh.abdowe(seed, name, kind);
                        return;
                    case 119:
                        state = 1;
                        continue;
                    case 120:
                        // XOR mask; the masked seed flows through the inner loop and on to abdowe.
                        seed ^= (ulong)pmjcxb.qwfbnn(272);
                        break;

                    default:
                        state = pmjcxb.qwfbnn(0);
                        continue;
                }
                // The remainder under this stage's divisor feeds the hash case.
                remainder = (seed % (ulong)pmjcxb.qwfbnn(273));

                // The inner start value comes from karrbg and is XORed with qwfbnn(835), the same
                // key the outer loop uses.
                int step = IronXL.Formatting.ConditionalFormattingRule.karrbg(76);
                while (true)
                {
                    step ^= pmjcxb.qwfbnn(835);
                    switch (step)
                    {
                        case -114:
                            hash = remainder.ToString(pmjcxa.qwfbnk(4227)).GetHashCode();
                            step = -26;
                            continue;
                        case -113:
                            step = -7;
                            continue;
                        case -112:
                            // A short hash-plus-suffix text keeps the loop going; otherwise break
                            // ends both loops and abdowe runs.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + pmjcxa.qwfbnk(4225))) < pmjcxb.qwfbnn(6))
                            {
                                step = -25;
                                continue;
                            }
                            break;
                        case -111:
                            // Ends the void chain here; abdowe and later stages are skipped.
                            return;

                        default:
                            step = IronXL.Formatting.ConditionalFormattingRule.karrbg(76);
                            continue;
                    }
                    break;
                }
                break;

            }
            // Forwards to abdowe after the inner loop breaks.
            pmjcmh.abdowe(seed, name, kind);
        }
    }
    /// <summary>
    /// Second stage of the void chain; it forwards to pmjcmi.dqrgoy.
    /// </summary>
    internal static class pmjcmh
    {

        /// <summary>
        /// No result; an early return stops the chain, and otherwise the seed goes to dqrgoy.
        /// </summary>
        internal static void abdowe(ulong seed, string name, pmjcve kind)
        {
            int hash = default;
            // Modulus reduction with this stage's looked-up value.
            seed %= (ulong)pmjcxb.qwfbnn(274);
            int state = IronXL.Formatting.ConditionalFormattingRule.karrbg(72);
            ulong remainder;
            while (true)
            {
                // Outer key for this stage; because the start value comes from karrbg, the labels
                // are negative.
                state ^= pmjcxb.qwfbnn(582);
                switch (state)
                {
                    case -115:
                        state = -1;
                        continue;
                    case -114:
                        // A remainder below the bound continues the loop; any other remainder
                        // breaks to the remainder step.
                        if (seed % (ulong)pmjcxb.qwfbnn(276) < (ulong)pmjcxb.qwfbnn(41))
                        {
                            state = -30;
                            continue;
                        }
                        break;
                    case -113:
                        // A seed below the threshold loops again; otherwise dqrgoy runs at once
                        // and this stage returns.
                        if (seed < (ulong)pmjcxb.qwfbnn(275))
                        {
                            state = IronXL.Formatting.ConditionalFormattingRule.karrbg(74);
                            continue;
                        }
                        pmjcmi.dqrgoy(seed, name, kind);
                        return;
                    case -112:
                        // XOR mask before the inner loop.
                        seed ^= (ulong)pmjcxb.qwfbnn(277);
                        break;

                    default:
                        state = IronXL.Formatting.ConditionalFormattingRule.karrbg(72);
                        continue;
                }
                // The remainder under this stage's divisor is what gets hashed.
                remainder = (seed % (ulong)pmjcxb.qwfbnn(278));

                // The inner start value comes from pmjcwe.frqdxc and is XORed with qwfbnn(32) on
                // each pass.
                int step = pmjcwe.frqdxc(114);
                while (true)
                {
                    step ^= pmjcxb.qwfbnn(32);
                    switch (step)
                    {
                        case -115:
                            // The count check picks between looping again and breaking toward
                            // dqrgoy.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + pmjcxa.qwfbnk(4234))) < pmjcxb.qwfbnn(6))
                            {
                                step = -4;
                                continue;
                            }
                            break;
                        case -114:
                            // Hash of the formatted remainder, used only by the count check.
                            hash = remainder.ToString(pmjcxa.qwfbnk(4275)).GetHashCode();
                            step = -31;
                            continue;
                        case -113:
                            step = -29;
                            continue;
                        case -112:
                            // Early return; dqrgoy and the later stages do not run.
                            return;

                        default:
                            step = pmjcwe.frqdxc(114);
                            continue;
                    }
                    break;
                }
                break;

            }
            // Normal hand-off to dqrgoy.
            pmjcmi.dqrgoy(seed, name, kind);
        }
    }
    /// <summary>
    /// Third stage of the void chain; it forwards to pmjcmj.fiojsg.
    /// </summary>
    internal static class pmjcmi
    {

        /// <summary>
        /// Same shape as the other void stages: reduce, loop, then forward or stop.
        /// </summary>
        internal static void dqrgoy(ulong seed, string name, pmjcve kind)
        {
            int hash = default;
            // Reduces the seed modulo this stage's table value.
            seed %= (ulong)pmjcxb.qwfbnn(279);
            int state = pmjcxb.qwfbnn(655);
            ulong remainder;
            while (true)
            {
                state ^= pmjcxb.qwfbnn(989);
                switch (state)
                {
                    case 111:
                        // A seed below the threshold loops again; any other seed passes straight
                        // to fiojsg.
                        if (seed < (ulong)pmjcxb.qwfbnn(280))
                        {
                            state = pmjcxb.qwfbnn(1);
                            continue;
                        }
                        pmjcmj.fiojsg(seed, name, kind);
                        return;
                    case 112:
                        state = 0;
                        continue;
                    case 113:
                        // A remainder below the bound continues the loop; otherwise break leads to
                        // the remainder step.
                        if (seed % (ulong)pmjcxb.qwfbnn(281) < (ulong)pmjcxb.qwfbnn(12))
                        {
                            state = 2;
                            continue;
                        }
                        break;
                    case 114:
                        // Masks the seed with XOR before the inner loop.
                        seed ^= (ulong)pmjcxb.qwfbnn(282);
                        break;

                    default:
                        state = pmjcxb.qwfbnn(655);
                        continue;
                }
                // The remainder feeds the hash case below.
                remainder = (seed % (ulong)pmjcxb.qwfbnn(283));

                // The inner loop starts from a looked-up value with key qwfbnn(34).
                int step = pmjcxb.qwfbnn(1033);
                while (true)
                {
                    step ^= pmjcxb.qwfbnn(34);
                    switch (step)
                    {
                        case 116:
                            step = pmjcxb.qwfbnn(498);
                            continue;
                        case 117:
                            // The length of hash plus the suffix decides whether the loop
                            // continues or fiojsg is reached.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + pmjcxa.qwfbnk(4273))) < pmjcxb.qwfbnn(6))
                            {
                                step = 24;
                                continue;
                            }
                            break;
                        case 118:
                            hash = remainder.ToString(pmjcxa.qwfbnk(4282)).GetHashCode();
                            step = 26;
                            continue;
                        case 119:
                            // Early return stops the void chain at this stage.
                            return;

                        default:
                            step = pmjcxb.qwfbnn(1033);
                            continue;
                    }
                    break;
                }
                break;

            }
            // Forwards the seed to fiojsg.
            pmjcmj.fiojsg(seed, name, kind);
        }
    }
    /// <summary>
    /// Fourth stage of the void chain; it forwards to pmjcmk.xpuasc.
    /// </summary>
    internal static class pmjcmj
    {

        /// <summary>
        /// No result; the seed either reaches xpuasc or the chain stops in the inner loop.
        /// </summary>
        internal static void fiojsg(ulong seed, string name, pmjcve kind)
        {
            int hash = default;
            // Modulus reduction with this stage's looked-up value.
            seed %= (ulong)pmjcxb.qwfbnn(284);
            // The outer start value comes from pmjcwe.frqdxc and is XORed with qwfbnn(989) before
            // each match.
            int state = pmjcwe.frqdxc(111);
            ulong remainder;
            while (true)
            {
                state ^= pmjcxb.qwfbnn(989);
                switch (state)
                {
                    case -112:
                        // A seed below the threshold loops again; otherwise xpuasc runs and this
                        // stage returns.
                        if (seed < (ulong)pmjcxb.qwfbnn(285))
                        {
                            state = -30;
                            continue;
                        }
                        pmjcmk.xpuasc(seed, name, kind);
                        return;
                    case -111:
                        state = -31;
                        continue;
                    case -110:
                        // A remainder below the bound continues the loop; otherwise break goes on
                        // to the remainder step.
                        if (seed % (ulong)pmjcxb.qwfbnn(286) < (ulong)pmjcxb.qwfbnn(14))
                        {
                            state = -29;
                            continue;
                        }
                        break;
                    case -109:
                        // XOR mask on the seed before the inner loop.
                        seed ^= (ulong)pmjcxb.qwfbnn(287);
                        break;

                    default:
                        state = pmjcwe.frqdxc(111);
                        continue;
                }
                // The remainder under this stage's divisor is formatted and hashed below.
                remainder = (seed % (ulong)pmjcxb.qwfbnn(288));

                int step = pmjcxb.qwfbnn(1061);
                while (true)
                {
                    step ^= pmjcxb.qwfbnn(34);
                    switch (step)
                    {
                        case 115:
                            // Hash of the formatted remainder for the count check.
                            hash = remainder.ToString(pmjcxa.qwfbnk(4280)).GetHashCode();
                            step = pmjcxb.qwfbnn(498);
                            continue;
                        case 116:
                            // A short combined text continues the loop; otherwise break ends both
                            // loops toward xpuasc.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + pmjcxa.qwfbnk(4286))) < pmjcxb.qwfbnn(6))
                            {
                                step = 25;
                                continue;
                            }
                            break;
                        case 117:
                            step = 26;
                            continue;
                        case 118:
                            // Early return; xpuasc and lkdtme are not reached.
                            return;

                        default:
                            step = pmjcxb.qwfbnn(1061);
                            continue;
                    }
                    break;
                }
                break;

            }
            // Forwards the seed to xpuasc.
            pmjcmk.xpuasc(seed, name, kind);
        }
    }
    /// <summary>
    /// Last numeric stage of the void chain; it forwards to pmjcml.lkdtme.
    /// </summary>
    internal static class pmjcmk
    {

        /// <summary>
        /// Either stops in its inner loop or passes the reduced seed, name and kind to lkdtme.
        /// </summary>
        internal static void xpuasc(ulong seed, string name, pmjcve kind)
        {
            int hash = default;
            // Final modulus reduction of the void chain.
            seed %= (ulong)pmjcxb.qwfbnn(289);
            // The start value comes from pmjcvo.yqlekq; the outer key is qwfbnn(33).
            int state = pmjcvo.yqlekq(79);
            ulong remainder;
            while (true)
            {
                state ^= pmjcxb.qwfbnn(33);
                switch (state)
                {
                    case -112:
                        // A remainder below the bound continues the loop; otherwise break leads to
                        // the remainder step.
                        if (seed % (ulong)pmjcxb.qwfbnn(291) < (ulong)pmjcxb.qwfbnn(41))
                        {
                            state = -32;
                            continue;
                        }
                        break;
                    case -111:
                        state = -30;
                        continue;
                    case -110:
                        // A seed below the threshold loops again; any other seed goes directly to
                        // lkdtme.
                        if (seed < (ulong)pmjcxb.qwfbnn(290))
                        {
                            state = pmjcvo.yqlekq(83);
                            continue;
                        }
                        pmjcml.lkdtme(seed, name, kind);
                        return;
                    case -109:
                        // XOR mask, applied before the inner loop and kept for lkdtme.
                        seed ^= (ulong)pmjcxb.qwfbnn(292);
                        break;

                    default:
                        state = pmjcvo.yqlekq(79);
                        continue;
                }
                // The remainder under this stage's divisor feeds the hash case.
                remainder = (seed % (ulong)pmjcxb.qwfbnn(293));

                // The inner loop starts from pmjcwe.frqdxc and uses the same key as the outer
                // loop.
                int step = pmjcwe.frqdxc(111);
                while (true)
                {
                    step ^= pmjcxb.qwfbnn(33);
                    switch (step)
                    {
                        case -109:
                            hash = remainder.ToString(pmjcxa.qwfbnk(4263)).GetHashCode();
                            step = -26;
                            continue;
                        case -108:
                            step = pmjcwe.frqdxc(112);
                            continue;
                        case -107:
                            // The count check chooses between continuing and breaking out toward
                            // lkdtme.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash + pmjcxa.qwfbnk(4261))) < pmjcxb.qwfbnn(6))
                            {
                                step = -27;
                                continue;
                            }
                            break;
                        case -106:
                            // Early return ends the void chain without calling lkdtme.
                            return;

                        default:
                            step = pmjcwe.frqdxc(111);
                            continue;
                    }
                    break;
                }
                break;

            }
            // Normal end of this stage: the seed, name and kind go to lkdtme.
            pmjcml.lkdtme(seed, name, kind);
        }
    }
}
