/*
 * Thirteen static methods form a forwarding chain, from aetyhr.uclmvk through aetyhs, aetyht and
 * the rest down to aetyid.akuwcy, which hands off to aetyie.lxautj. Each one takes a seed, a text,
 * an aetynu context and an out string, and may pass all four on to the next link. Each first
 * reduces the seed modulo a value from aetypt.alufbp. It then runs a loop that XORs a state with a
 * looked-up mask and switches on it to forward at once, to mark the seed for XOR scrambling, or to
 * stop. A second loop of the same shape formats the seed, hashes its remainder, and either
 * forwards or returns whether aetypt.alufbp(0) is nonzero. No state is shared between the methods;
 * text and context are never read, only passed on.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Holds uclmvk, the first link of the chain; its only outgoing call is to aetyhs.ufamen.
    /// </summary>
    internal static class aetyhr
    {
        /// <summary>
        /// The result comes from one of three places: aetyhs.ufamen, called from one of two
        /// decision points, or the nonzero test on aetypt.alufbp(0). On that last exit, result
        /// holds whatever was written on the path taken, possibly still null.
        /// </summary>
        internal static bool uclmvk(ulong seed, string text, aetynu context, out string result)
        {
            // hash starts at zero so the length test in the second loop has a defined value even
            // if the hashing case has not run yet; zero prints as "0", one character.
            int hash = 0;
            // Assigning the out parameter first satisfies definite assignment on every return
            // path; the forwarding calls overwrite it with the next link's value.
            result = null;
            // Keeps the seed below the looked-up modulus. For example, seed 1000 with a modulus of
            // 7 becomes 6. A zero modulus throws DivideByZeroException, and the (ulong)(long) cast
            // sign-extends a negative int into a very large ulong.
            seed %= (ulong)(long)aetypt.alufbp(659);
            bool scramble = false;
            // Start value for the dispatcher; it is never switched on directly, only after the XOR
            // with the mask below.
            int state = aetyoz.njjicp(59);
            // The loop ends only when a case sets ready, unless an earlier case returns through
            // the forward call.
            for (bool ready = false; !ready; )
            {
                // The same mask is applied on every pass, so each constant a case assigns is a
                // pre-mask value. Assigning -8 makes the next case (-8 XOR mask).
                state ^= aetypt.alufbp(1088);
                switch (state)
                {
                case -88:
                    // When the reduced seed's remainder reaches the threshold, the first phase
                    // stops without scrambling. The break leaves only the switch; ready is what
                    // ends the for loop.
                    if (seed % (ulong)(long)aetypt.alufbp(661) >= (ulong)(long)aetypt.alufbp(5))
                    {
                        ready = true;
                        break;
                    }
                    state = -8;
                    break;
                // A hop with no work; it only chooses which case the next XOR pass lands on.
                case -87:
                    state = -6;
                    break;
                case -86:
                    // A seed at or above this bound skips the second phase. It goes to
                    // aetyhs.ufamen already reduced but unscrambled, with text, context and result
                    // passed straight through.
                    if (seed >= (ulong)(long)aetypt.alufbp(660))
                    {
                        return aetyhs.ufamen(seed, text, context, out result);
                    }
                    state = -5;
                    break;
                // Ends the first phase with scramble set, so the seed is XORed before the
                // remainder is taken.
                case -85:
                    scramble = true;
                    ready = true;
                    break;
                // An unmatched value resets to the start value, so the next pass dispatches to the
                // same case as the first pass.
                default:
                    state = aetyoz.njjicp(59);
                    break;
                }
            }
            // The XOR applies only when the first loop ended through the scramble case; the
            // threshold exit leaves the seed as reduced.
            if (scramble)
            {
                seed ^= (ulong)aetypt.alufbp(662);
            }
            // remainder is taken after any scramble, so it reflects the XORed seed rather than the
            // reduced input.
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(663);
            // Second dispatcher, with the same pre-mask scheme but its own start value and mask,
            // aetypt.alufbp(517).
            int step = aetypt.alufbp(53);
            while (true)
            {
                step ^= aetypt.alufbp(517);
                switch (step)
                {
                case 93:
                    // Counts the characters of the hash's decimal text plus a looked-up suffix;
                    // for hash -12345 the digits and sign give six before the suffix. If the total
                    // reaches aetypt.alufbp(6), control forwards to aetyhs.ufamen with the
                    // possibly scrambled seed.
                    if ((hash.ToString() + aetyps.alufbm(27285)).ToArray().Count() >= aetypt.alufbp(6))
                    {
                        return aetyhs.ufamen(seed, text, context, out result);
                    }
                    step = 8;
                    break;
                case 94:
                    // Writes the seed into result through a looked-up composite format; a
                    // malformed format string would throw FormatException.
                    result = string.Format(aetyps.alufbm(27292), seed);
                    step = 54;
                    break;
                case 95:
                    // Hashes the remainder's text in a looked-up numeric format.
                    // string.GetHashCode is not guaranteed stable across processes, so the hash,
                    // and the length test that reads it, can differ between runs.
                    hash = remainder.ToString(aetyps.alufbm(27322)).GetHashCode();
                    step = 11;
                    break;
                case 96:
                    result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
                    step = aetypt.alufbp(803);
                    break;
                case 97:
                    step = 55;
                    break;
                case 98:
                    // Exit without forwarding: returns true only when aetypt.alufbp(0) is nonzero,
                    // leaving result as last written on this path.
                    return aetypt.alufbp(0) != 0;
                default:
                    // Unmatched step values restart from the second loop's start value, repeating
                    // its first dispatched case.
                    step = aetypt.alufbp(53);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Holds ufamen, the second link; it is reached from uclmvk and forwards only to aetyht.caymbi.
    /// </summary>
    internal static class aetyhs
    {
        /// <summary>
        /// Follows the same two-phase contract as uclmvk, with its own lookup indices: 664 for the
        /// seed modulus, 497 and 1089 for the masks.
        /// </summary>
        internal static bool ufamen(ulong seed, string text, aetynu context, out string result)
        {
            int hash = 0;
            result = null;
            // Reduction modulo aetypt.alufbp(664); the same zero-modulus and sign-extension rules
            // hold here.
            seed %= (ulong)(long)aetypt.alufbp(664);
            bool scramble = false;
            // Start value comes from aetylz.pkcihh(74), so the first case depends on that call and
            // on the mask aetypt.alufbp(497).
            int state = aetylz.pkcihh(74);
            for (bool ready = false; !ready; )
            {
                state ^= aetypt.alufbp(497);
                switch (state)
                {
                // A hop through aetypv.alufcr(60): the value it returns, XORed with the mask,
                // picks the next case.
                case -94:
                    state = aetypv.alufcr(60);
                    break;
                case -93:
                    // Threshold exit: a remainder of the seed modulo aetypt.alufbp(666) at or
                    // above aetypt.alufbp(53) ends the first phase with no scramble.
                    if (seed % (ulong)(long)aetypt.alufbp(666) >= (ulong)(long)aetypt.alufbp(53))
                    {
                        ready = true;
                        break;
                    }
                    state = -14;
                    break;
                case -92:
                    // Early forward to aetyht.caymbi once the reduced seed reaches
                    // aetypt.alufbp(665).
                    if (seed >= (ulong)(long)aetypt.alufbp(665))
                    {
                        return aetyht.caymbi(seed, text, context, out result);
                    }
                    state = -12;
                    break;
                // Sets scramble, so the seed is XORed with aetypt.alufbp(667) below.
                case -91:
                    scramble = true;
                    ready = true;
                    break;
                default:
                    state = aetylz.pkcihh(74);
                    break;
                }
            }
            if (scramble)
            {
                seed ^= (ulong)aetypt.alufbp(667);
            }
            // Remainder modulo aetypt.alufbp(668), taken after the optional scramble.
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(668);
            int step = aetyoz.njjicp(56);
            while (true)
            {
                step ^= aetypt.alufbp(1089);
                switch (step)
                {
                case -85:
                    // Hash of the formatted remainder; it feeds only the length test in the
                    // forwarding case.
                    hash = remainder.ToString(aetyps.alufbm(27297)).GetHashCode();
                    step = -10;
                    break;
                case -84:
                    // result takes the formatted seed; a later forward or the final return decides
                    // whether it survives.
                    result = string.Format(aetyps.alufbm(27311), seed);
                    step = -12;
                    break;
                case -83:
                    // A length at or above aetypt.alufbp(6) sends the seed, scrambled or not, on
                    // to aetyht.caymbi.
                    if ((hash.ToString() + aetyps.alufbm(27341)).ToArray().Count() >= aetypt.alufbp(6))
                    {
                        return aetyht.caymbi(seed, text, context, out result);
                    }
                    step = -9;
                    break;
                case -82:
                    step = -11;
                    break;
                case -81:
                    result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
                    step = -21;
                    break;
                case -80:
                    // Returns the nonzero test on aetypt.alufbp(0) without forwarding.
                    return aetypt.alufbp(0) != 0;
                default:
                    step = aetyoz.njjicp(56);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Holds caymbi, the third link; it forwards only to aetyhu.pfmbaj.
    /// </summary>
    internal static class aetyht
    {
        /// <summary>
        /// Same two-phase contract as the earlier links, using lookup indices 669 to 673 and the
        /// mask aetypt.alufbp(1091) in both loops.
        /// </summary>
        internal static bool caymbi(ulong seed, string text, aetynu context, out string result)
        {
            int hash = 0;
            result = null;
            // Reduction modulo aetypt.alufbp(669); a zero value throws.
            seed %= (ulong)(long)aetypt.alufbp(669);
            bool scramble = false;
            int state = aetyoz.njjicp(56);
            for (bool ready = false; !ready; )
            {
                state ^= aetypt.alufbp(1091);
                switch (state)
                {
                case -88:
                    // Threshold exit: the remainder modulo aetypt.alufbp(671) is compared with
                    // aetypt.alufbp(4).
                    if (seed % (ulong)(long)aetypt.alufbp(671) >= (ulong)(long)aetypt.alufbp(4))
                    {
                        ready = true;
                        break;
                    }
                    state = -14;
                    break;
                case -87:
                    // Forwards to aetyhu.pfmbaj when the reduced seed is at or above
                    // aetypt.alufbp(670).
                    if (seed >= (ulong)(long)aetypt.alufbp(670))
                    {
                        return aetyhu.pfmbaj(seed, text, context, out result);
                    }
                    state = -15;
                    break;
                case -86:
                    state = -13;
                    break;
                // Scramble exit; the XOR value is aetypt.alufbp(672).
                case -85:
                    scramble = true;
                    ready = true;
                    break;
                default:
                    state = aetyoz.njjicp(56);
                    break;
                }
            }
            if (scramble)
            {
                seed ^= (ulong)aetypt.alufbp(672);
            }
            // Remainder modulo aetypt.alufbp(673) of the possibly scrambled seed.
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(673);
            // Both loops here XOR with aetypt.alufbp(1091), but the start values differ, so they
            // land on different cases.
            int step = aetypt.alufbp(1);
            while (true)
            {
                step ^= aetypt.alufbp(1091);
                switch (step)
                {
                case 85:
                    step = 12;
                    break;
                case 86:
                    result = string.Format(aetyps.alufbm(27389), seed);
                    step = 14;
                    break;
                case 87:
                    result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
                    step = 3;
                    break;
                case 88:
                    // The hash comes from the remainder printed in a looked-up format; it is read
                    // only by the length test.
                    hash = remainder.ToString(aetyps.alufbm(27373)).GetHashCode();
                    step = 0;
                    break;
                case 89:
                    // Forwards to aetyhu.pfmbaj when the hash text plus suffix is at least
                    // aetypt.alufbp(6) characters long.
                    if ((hash.ToString() + aetyps.alufbm(27413)).ToArray().Count() >= aetypt.alufbp(6))
                    {
                        return aetyhu.pfmbaj(seed, text, context, out result);
                    }
                    step = 15;
                    break;
                case 90:
                    // Returns whether aetypt.alufbp(0) is nonzero.
                    return aetypt.alufbp(0) != 0;
                default:
                    step = aetypt.alufbp(1);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Holds pfmbaj, the fourth link; it forwards only to aetyhv.ijxmnh.
    /// </summary>
    internal static class aetyhu
    {
        /// <summary>
        /// Same contract again. Its start values come from aetypn.gekdxu(85) and aetypv.alufcr(46),
        /// and its masks are aetypt.alufbp(1088) and aetypt.alufbp(1090).
        /// </summary>
        internal static bool pfmbaj(ulong seed, string text, aetynu context, out string result)
        {
            int hash = 0;
            result = null;
            // Reduction modulo aetypt.alufbp(674).
            seed %= (ulong)(long)aetypt.alufbp(674);
            bool scramble = false;
            int state = aetypn.gekdxu(85);
            for (bool ready = false; !ready; )
            {
                state ^= aetypt.alufbp(1088);
                switch (state)
                {
                case -93:
                    // Stops the first phase unscrambled when the remainder modulo
                    // aetypt.alufbp(676) reaches aetypt.alufbp(5).
                    if (seed % (ulong)(long)aetypt.alufbp(676) >= (ulong)(long)aetypt.alufbp(5))
                    {
                        ready = true;
                        break;
                    }
                    state = -11;
                    break;
                case -92:
                    // A hop via aetylz.pkcihh(80); the next case is that value XORed with the
                    // mask.
                    state = aetylz.pkcihh(80);
                    break;
                case -91:
                    // Early forward to aetyhv.ijxmnh for a reduced seed at or above
                    // aetypt.alufbp(675).
                    if (seed >= (ulong)(long)aetypt.alufbp(675))
                    {
                        return aetyhv.ijxmnh(seed, text, context, out result);
                    }
                    state = -16;
                    break;
                case -90:
                    scramble = true;
                    ready = true;
                    break;
                default:
                    state = aetypn.gekdxu(85);
                    break;
                }
            }
            if (scramble)
            {
                seed ^= (ulong)aetypt.alufbp(677);
            }
            // Remainder modulo aetypt.alufbp(678), after the XOR with aetypt.alufbp(677) if
            // scramble was set.
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(678);
            int step = aetypv.alufcr(46);
            while (true)
            {
                step ^= aetypt.alufbp(1090);
                switch (step)
                {
                case -94:
                    result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
                    step = -6;
                    break;
                case -93:
                    hash = remainder.ToString(aetyps.alufbm(27403)).GetHashCode();
                    step = -8;
                    break;
                case -92:
                    // Formats the seed into result, then steps through aetypv.alufcr(45) for the
                    // next pre-mask value.
                    result = string.Format(aetyps.alufbm(27401), seed);
                    step = aetypv.alufcr(45);
                    break;
                case -91:
                    // A length test against aetypt.alufbp(6) decides whether to forward to
                    // aetyhv.ijxmnh.
                    if ((hash.ToString() + aetyps.alufbm(27479)).ToArray().Count() >= aetypt.alufbp(6))
                    {
                        return aetyhv.ijxmnh(seed, text, context, out result);
                    }
                    step = -7;
                    break;
                case -90:
                    step = -5;
                    break;
                case -89:
                    // Returns the nonzero test on aetypt.alufbp(0).
                    return aetypt.alufbp(0) != 0;
                default:
                    step = aetypv.alufcr(46);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Holds ijxmnh, the fifth link; it forwards only to aetyhw.rkxvwg.
    /// </summary>
    internal static class aetyhv
    {
        /// <summary>
        /// Same contract; the lookup indices run from 679 to 683, and the masks are
        /// aetypt.alufbp(1089) and aetypt.alufbp(1091).
        /// </summary>
        internal static bool ijxmnh(ulong seed, string text, aetynu context, out string result)
        {
            int hash = 0;
            result = null;
            // Reduction modulo aetypt.alufbp(679).
            seed %= (ulong)(long)aetypt.alufbp(679);
            bool scramble = false;
            int state = aetypt.alufbp(8);
            for (bool ready = false; !ready; )
            {
                state ^= aetypt.alufbp(1089);
                switch (state)
                {
                case 92:
                    // Threshold exit comparing the remainder modulo aetypt.alufbp(681) with
                    // aetypt.alufbp(7).
                    if (seed % (ulong)(long)aetypt.alufbp(681) >= (ulong)(long)aetypt.alufbp(7))
                    {
                        ready = true;
                        break;
                    }
                    state = 4;
                    break;
                case 93:
                    state = 6;
                    break;
                case 94:
                    // Forward to aetyhw.rkxvwg at or above aetypt.alufbp(680); otherwise the next
                    // pre-mask value comes from aetypt.alufbp(17).
                    if (seed >= (ulong)(long)aetypt.alufbp(680))
                    {
                        return aetyhw.rkxvwg(seed, text, context, out result);
                    }
                    state = aetypt.alufbp(17);
                    break;
                case 95:
                    scramble = true;
                    ready = true;
                    break;
                default:
                    state = aetypt.alufbp(8);
                    break;
                }
            }
            if (scramble)
            {
                // The scramble XOR uses aetypt.alufbp(682).
                seed ^= (ulong)aetypt.alufbp(682);
            }
            // Remainder modulo aetypt.alufbp(683).
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(683);
            int step = aetypv.alufcr(64);
            while (true)
            {
                step ^= aetypt.alufbp(1091);
                switch (step)
                {
                case -93:
                    result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
                    step = -15;
                    break;
                case -92:
                    hash = remainder.ToString(aetyps.alufbm(27463)).GetHashCode();
                    step = -1;
                    break;
                case -91:
                    step = -4;
                    break;
                case -90:
                    // Forward to aetyhw.rkxvwg when the hash text plus suffix is long enough.
                    if ((hash.ToString() + aetyps.alufbm(27468)).ToArray().Count() >= aetypt.alufbp(6))
                    {
                        return aetyhw.rkxvwg(seed, text, context, out result);
                    }
                    step = -2;
                    break;
                case -89:
                    result = string.Format(aetyps.alufbm(27509), seed);
                    step = -6;
                    break;
                case -88:
                    // Returns whether aetypt.alufbp(0) is nonzero.
                    return aetypt.alufbp(0) != 0;
                default:
                    step = aetypv.alufcr(64);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Holds rkxvwg, the sixth link; it forwards only to aetyhx.rcvbss.
    /// </summary>
    internal static class aetyhw
    {
        /// <summary>
        /// Same contract. Here the seed-bound check sits in the first case listed, though the order
        /// of cases does not change dispatch, which depends only on the XORed state.
        /// </summary>
        internal static bool rkxvwg(ulong seed, string text, aetynu context, out string result)
        {
            int hash = 0;
            result = null;
            // Reduction modulo aetypt.alufbp(684).
            seed %= (ulong)(long)aetypt.alufbp(684);
            bool scramble = false;
            int state = aetypt.alufbp(17);
            for (bool ready = false; !ready; )
            {
                state ^= aetypt.alufbp(1090);
                switch (state)
                {
                case 90:
                    // Forward to aetyhx.rcvbss once the reduced seed reaches aetypt.alufbp(685).
                    if (seed >= (ulong)(long)aetypt.alufbp(685))
                    {
                        return aetyhx.rcvbss(seed, text, context, out result);
                    }
                    state = 6;
                    break;
                case 91:
                    // Threshold exit: the remainder modulo aetypt.alufbp(686) against
                    // aetypt.alufbp(4).
                    if (seed % (ulong)(long)aetypt.alufbp(686) >= (ulong)(long)aetypt.alufbp(4))
                    {
                        ready = true;
                        break;
                    }
                    state = 0;
                    break;
                case 92:
                    state = 1;
                    break;
                case 93:
                    scramble = true;
                    ready = true;
                    break;
                default:
                    state = aetypt.alufbp(17);
                    break;
                }
            }
            if (scramble)
            {
                // The scramble value for this link is aetypt.alufbp(598), outside the 684 to 687
                // block the rest of the method uses.
                seed ^= (ulong)aetypt.alufbp(598);
            }
            // Remainder modulo aetypt.alufbp(687).
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(687);
            int step = aetyoz.njjicp(61);
            while (true)
            {
                step ^= aetypt.alufbp(1088);
                switch (step)
                {
                case -87:
                    // Forwards to aetyhx.rcvbss on a long enough hash text; otherwise the next
                    // value comes from aetyoz.njjicp(59).
                    if ((hash.ToString() + aetyps.alufbm(27541)).ToArray().Count() >= aetypt.alufbp(6))
                    {
                        return aetyhx.rcvbss(seed, text, context, out result);
                    }
                    step = aetyoz.njjicp(59);
                    break;
                case -86:
                    result = string.Format(aetyps.alufbm(27548), seed);
                    step = -1;
                    break;
                case -85:
                    hash = remainder.ToString(aetyps.alufbm(27531)).GetHashCode();
                    step = -6;
                    break;
                case -84:
                    result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
                    step = -3;
                    break;
                case -83:
                    step = -2;
                    break;
                case -82:
                    // Returns the nonzero test on aetypt.alufbp(0).
                    return aetypt.alufbp(0) != 0;
                default:
                    step = aetyoz.njjicp(61);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Holds rcvbss, the seventh link; it forwards only to aetyhy.awhjfo.
    /// </summary>
    internal static class aetyhx
    {
        /// <summary>
        /// Same contract, with the first loop starting from aetypt.alufbp(803) under the mask
        /// aetypt.alufbp(1087).
        /// </summary>
        internal static bool rcvbss(ulong seed, string text, aetynu context, out string result)
        {
            int hash = 0;
            result = null;
            // Reduction modulo aetypt.alufbp(688).
            seed %= (ulong)(long)aetypt.alufbp(688);
            bool scramble = false;
            int state = aetypt.alufbp(803);
            for (bool ready = false; !ready; )
            {
                state ^= aetypt.alufbp(1087);
                switch (state)
                {
                case 94:
                    // Threshold exit comparing the remainder modulo aetypt.alufbp(690) with
                    // aetypt.alufbp(25).
                    if (seed % (ulong)(long)aetypt.alufbp(690) >= (ulong)(long)aetypt.alufbp(25))
                    {
                        ready = true;
                        break;
                    }
                    state = 53;
                    break;
                case 95:
                    state = 11;
                    break;
                case 96:
                    // Forward to aetyhy.awhjfo at or above aetypt.alufbp(689).
                    if (seed >= (ulong)(long)aetypt.alufbp(689))
                    {
                        return aetyhy.awhjfo(seed, text, context, out result);
                    }
                    state = aetypt.alufbp(49);
                    break;
                case 97:
                    scramble = true;
                    ready = true;
                    break;
                default:
                    state = aetypt.alufbp(803);
                    break;
                }
            }
            if (scramble)
            {
                // The scramble value is aetypt.alufbp(691); the remainder below uses
                // aetypt.alufbp(692).
                seed ^= (ulong)aetypt.alufbp(691);
            }
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(692);
            int step = aetypv.alufcr(54);
            while (true)
            {
                step ^= aetypt.alufbp(1088);
                switch (step)
                {
                case -83:
                    // Length test; a pass forwards to aetyhy.awhjfo.
                    if ((hash.ToString() + aetyps.alufbm(27552)).ToArray().Count() >= aetypt.alufbp(6))
                    {
                        return aetyhy.awhjfo(seed, text, context, out result);
                    }
                    step = -3;
                    break;
                case -82:
                    result = string.Format(aetyps.alufbm(27563), seed);
                    step = -4;
                    break;
                case -81:
                    result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
                    step = -31;
                    break;
                case -80:
                    step = -29;
                    break;
                case -79:
                    hash = remainder.ToString(aetyps.alufbm(27590)).GetHashCode();
                    step = aetypv.alufcr(46);
                    break;
                case -78:
                    // Returns whether aetypt.alufbp(0) is nonzero.
                    return aetypt.alufbp(0) != 0;
                default:
                    step = aetypv.alufcr(54);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Holds awhjfo, the eighth link; it forwards only to aetyhz.runtpe.
    /// </summary>
    internal static class aetyhy
    {
        /// <summary>
        /// Same contract. Its threshold modulus, aetypt.alufbp(678), is the same lookup index
        /// pfmbaj uses for its remainder.
        /// </summary>
        internal static bool awhjfo(ulong seed, string text, aetynu context, out string result)
        {
            int hash = 0;
            result = null;
            // Reduction modulo aetypt.alufbp(693).
            seed %= (ulong)(long)aetypt.alufbp(693);
            bool scramble = false;
            int state = aetypt.alufbp(21);
            for (bool ready = false; !ready; )
            {
                state ^= aetypt.alufbp(1087);
                switch (state)
                {
                case 89:
                    // Threshold exit: the remainder modulo aetypt.alufbp(678) against
                    // aetypt.alufbp(6).
                    if (seed % (ulong)(long)aetypt.alufbp(678) >= (ulong)(long)aetypt.alufbp(6))
                    {
                        ready = true;
                        break;
                    }
                    state = 8;
                    break;
                case 90:
                    // Forward to aetyhz.runtpe at or above aetypt.alufbp(694).
                    if (seed >= (ulong)(long)aetypt.alufbp(694))
                    {
                        return aetyhz.runtpe(seed, text, context, out result);
                    }
                    state = 13;
                    break;
                case 91:
                    state = 15;
                    break;
                case 92:
                    scramble = true;
                    ready = true;
                    break;
                default:
                    state = aetypt.alufbp(21);
                    break;
                }
            }
            if (scramble)
            {
                seed ^= (ulong)aetypt.alufbp(695);
            }
            // Remainder modulo aetypt.alufbp(478), after the optional XOR with aetypt.alufbp(695).
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(478);
            int step = aetypv.alufcr(46);
            while (true)
            {
                step ^= aetypt.alufbp(57);
                switch (step)
                {
                case -88:
                    // Forwards to aetyhz.runtpe if the hash text plus suffix reaches
                    // aetypt.alufbp(6) characters.
                    if ((hash.ToString() + aetyps.alufbm(27646)).ToArray().Count() >= aetypt.alufbp(6))
                    {
                        return aetyhz.runtpe(seed, text, context, out result);
                    }
                    step = -4;
                    break;
                case -87:
                    result = string.Format(aetyps.alufbm(27641), seed);
                    step = aetypv.alufcr(45);
                    break;
                case -86:
                    result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
                    step = -8;
                    break;
                case -85:
                    hash = remainder.ToString(aetyps.alufbm(27665)).GetHashCode();
                    step = -3;
                    break;
                case -84:
                    step = -7;
                    break;
                case -83:
                    // Returns the nonzero test on aetypt.alufbp(0).
                    return aetypt.alufbp(0) != 0;
                default:
                    step = aetypv.alufcr(46);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Holds runtpe, the ninth link; it forwards only to aetyia.nbnljj.
    /// </summary>
    internal static class aetyhz
    {
        /// <summary>
        /// Same contract, with masks aetypt.alufbp(497) and aetypt.alufbp(52) and lookup indices
        /// 696 to 700.
        /// </summary>
        internal static bool runtpe(ulong seed, string text, aetynu context, out string result)
        {
            int hash = 0;
            result = null;
            // Reduction modulo aetypt.alufbp(696).
            seed %= (ulong)(long)aetypt.alufbp(696);
            bool scramble = false;
            int state = aetypt.alufbp(5);
            for (bool ready = false; !ready; )
            {
                state ^= aetypt.alufbp(497);
                switch (state)
                {
                case 85:
                    // Forward to aetyia.nbnljj at or above aetypt.alufbp(697).
                    if (seed >= (ulong)(long)aetypt.alufbp(697))
                    {
                        return aetyia.nbnljj(seed, text, context, out result);
                    }
                    state = 1;
                    break;
                case 86:
                    // Threshold exit: the remainder modulo aetypt.alufbp(698) against
                    // aetypt.alufbp(4).
                    if (seed % (ulong)(long)aetypt.alufbp(698) >= (ulong)(long)aetypt.alufbp(4))
                    {
                        ready = true;
                        break;
                    }
                    state = aetypt.alufbp(59);
                    break;
                case 87:
                    state = 0;
                    break;
                case 88:
                    scramble = true;
                    ready = true;
                    break;
                default:
                    state = aetypt.alufbp(5);
                    break;
                }
            }
            if (scramble)
            {
                // The scramble XOR uses aetypt.alufbp(699); the remainder below uses
                // aetypt.alufbp(700).
                seed ^= (ulong)aetypt.alufbp(699);
            }
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(700);
            int step = aetylz.pkcihh(80);
            while (true)
            {
                step ^= aetypt.alufbp(52);
                switch (step)
                {
                case -89:
                    result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
                    step = -16;
                    break;
                case -88:
                    // Forwards to aetyia.nbnljj on a long enough hash text.
                    if ((hash.ToString() + aetyps.alufbm(27658)).ToArray().Count() >= aetypt.alufbp(6))
                    {
                        return aetyia.nbnljj(seed, text, context, out result);
                    }
                    step = -11;
                    break;
                case -87:
                    result = string.Format(aetyps.alufbm(27701), seed);
                    step = aetyoz.njjicp(58);
                    break;
                case -86:
                    step = -10;
                    break;
                case -85:
                    hash = remainder.ToString(aetyps.alufbm(27693)).GetHashCode();
                    step = -12;
                    break;
                case -84:
                    // Returns whether aetypt.alufbp(0) is nonzero.
                    return aetypt.alufbp(0) != 0;
                default:
                    step = aetylz.pkcihh(80);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Holds nbnljj, the tenth link; it forwards only to aetyib.vakrvu.
    /// </summary>
    internal static class aetyia
    {
        /// <summary>
        /// Same contract, with lookup indices 701 to 705 and masks aetypt.alufbp(52) and
        /// aetypt.alufbp(517).
        /// </summary>
        internal static bool nbnljj(ulong seed, string text, aetynu context, out string result)
        {
            int hash = 0;
            result = null;
            // Reduction modulo aetypt.alufbp(701).
            seed %= (ulong)(long)aetypt.alufbp(701);
            bool scramble = false;
            int state = aetyoz.njjicp(56);
            for (bool ready = false; !ready; )
            {
                state ^= aetypt.alufbp(52);
                switch (state)
                {
                case -86:
                    // Threshold exit comparing the remainder modulo aetypt.alufbp(703) with
                    // aetypt.alufbp(5).
                    if (seed % (ulong)(long)aetypt.alufbp(703) >= (ulong)(long)aetypt.alufbp(5))
                    {
                        ready = true;
                        break;
                    }
                    state = -15;
                    break;
                case -85:
                    state = aetylz.pkcihh(80);
                    break;
                case -84:
                    // Forward to aetyib.vakrvu at or above aetypt.alufbp(702).
                    if (seed >= (ulong)(long)aetypt.alufbp(702))
                    {
                        return aetyib.vakrvu(seed, text, context, out result);
                    }
                    state = -10;
                    break;
                case -83:
                    scramble = true;
                    ready = true;
                    break;
                default:
                    state = aetyoz.njjicp(56);
                    break;
                }
            }
            if (scramble)
            {
                seed ^= (ulong)aetypt.alufbp(704);
            }
            // Remainder modulo aetypt.alufbp(705), after the optional XOR with aetypt.alufbp(704).
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(705);
            int step = aetylz.pkcihh(74);
            while (true)
            {
                step ^= aetypt.alufbp(517);
                switch (step)
                {
                case -93:
                    result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
                    step = aetypv.alufcr(46);
                    break;
                case -92:
                    // Forwards to aetyib.vakrvu when the hash text plus suffix is long enough.
                    if ((hash.ToString() + aetyps.alufbm(27718)).ToArray().Count() >= aetypt.alufbp(6))
                    {
                        return aetyib.vakrvu(seed, text, context, out result);
                    }
                    step = -16;
                    break;
                case -91:
                    hash = remainder.ToString(aetyps.alufbm(27713)).GetHashCode();
                    step = -14;
                    break;
                case -90:
                    result = string.Format(aetyps.alufbm(27725), seed);
                    step = -11;
                    break;
                case -89:
                    step = -15;
                    break;
                case -88:
                    // Returns the nonzero test on aetypt.alufbp(0).
                    return aetypt.alufbp(0) != 0;
                default:
                    step = aetylz.pkcihh(74);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Holds vakrvu, the eleventh link; it forwards only to aetyic.mfumkc.
    /// </summary>
    internal static class aetyib
    {
        /// <summary>
        /// Same contract, with lookup indices 706 to 710 and masks aetypt.alufbp(1089) and
        /// aetypt.alufbp(43).
        /// </summary>
        internal static bool vakrvu(ulong seed, string text, aetynu context, out string result)
        {
            int hash = 0;
            result = null;
            // Reduction modulo aetypt.alufbp(706).
            seed %= (ulong)(long)aetypt.alufbp(706);
            bool scramble = false;
            int state = aetypt.alufbp(48);
            for (bool ready = false; !ready; )
            {
                state ^= aetypt.alufbp(1089);
                switch (state)
                {
                case 84:
                    // Threshold exit: the remainder modulo aetypt.alufbp(708) against
                    // aetypt.alufbp(53).
                    if (seed % (ulong)(long)aetypt.alufbp(708) >= (ulong)(long)aetypt.alufbp(53))
                    {
                        ready = true;
                        break;
                    }
                    state = 12;
                    break;
                case 85:
                    state = 14;
                    break;
                case 86:
                    // Forward to aetyic.mfumkc at or above aetypt.alufbp(707).
                    if (seed >= (ulong)(long)aetypt.alufbp(707))
                    {
                        return aetyic.mfumkc(seed, text, context, out result);
                    }
                    state = aetypt.alufbp(59);
                    break;
                case 87:
                    scramble = true;
                    ready = true;
                    break;
                default:
                    state = aetypt.alufbp(48);
                    break;
                }
            }
            if (scramble)
            {
                seed ^= (ulong)aetypt.alufbp(709);
            }
            // Remainder modulo aetypt.alufbp(710), after the optional XOR with aetypt.alufbp(709).
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(710);
            int step = aetypn.gekdxu(94);
            while (true)
            {
                step ^= aetypt.alufbp(43);
                switch (step)
                {
                case -83:
                    result = string.Format(aetyps.alufbm(27250), seed);
                    step = -22;
                    break;
                case -82:
                    step = aetypv.alufcr(63);
                    break;
                case -81:
                    // Forwards to aetyic.mfumkc on a long enough hash text.
                    if ((hash.ToString() + aetyps.alufbm(27244)).ToArray().Count() >= aetypt.alufbp(6))
                    {
                        return aetyic.mfumkc(seed, text, context, out result);
                    }
                    step = -9;
                    break;
                case -80:
                    result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
                    step = -24;
                    break;
                case -79:
                    hash = remainder.ToString(aetyps.alufbm(27287)).GetHashCode();
                    step = -11;
                    break;
                case -78:
                    // Returns whether aetypt.alufbp(0) is nonzero.
                    return aetypt.alufbp(0) != 0;
                default:
                    step = aetypn.gekdxu(94);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Holds mfumkc, the twelfth link; it forwards only to aetyid.akuwcy.
    /// </summary>
    internal static class aetyic
    {
        /// <summary>
        /// Same contract. Its threshold uses aetypt.alufbp(117) and aetypt.alufbp(49), and its
        /// remainder uses aetypt.alufbp(640), apart from its 711 to 713 block.
        /// </summary>
        internal static bool mfumkc(ulong seed, string text, aetynu context, out string result)
        {
            int hash = 0;
            result = null;
            // Reduction modulo aetypt.alufbp(711).
            seed %= (ulong)(long)aetypt.alufbp(711);
            bool scramble = false;
            int state = aetypn.gekdxu(85);
            for (bool ready = false; !ready; )
            {
                state ^= aetypt.alufbp(1044);
                switch (state)
                {
                case -93:
                    // Threshold exit: the remainder modulo aetypt.alufbp(117) against
                    // aetypt.alufbp(49).
                    if (seed % (ulong)(long)aetypt.alufbp(117) >= (ulong)(long)aetypt.alufbp(49))
                    {
                        ready = true;
                        break;
                    }
                    state = -12;
                    break;
                case -92:
                    // Forward to aetyid.akuwcy at or above aetypt.alufbp(712).
                    if (seed >= (ulong)(long)aetypt.alufbp(712))
                    {
                        return aetyid.akuwcy(seed, text, context, out result);
                    }
                    state = aetyoz.njjicp(53);
                    break;
                case -91:
                    state = -9;
                    break;
                case -90:
                    scramble = true;
                    ready = true;
                    break;
                default:
                    state = aetypn.gekdxu(85);
                    break;
                }
            }
            if (scramble)
            {
                seed ^= (ulong)aetypt.alufbp(713);
            }
            // Remainder modulo aetypt.alufbp(640), after the optional XOR with aetypt.alufbp(713).
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(640);
            int step = aetylz.pkcihh(74);
            while (true)
            {
                step ^= aetypt.alufbp(57);
                switch (step)
                {
                case -92:
                    result = string.Format(aetyps.alufbm(27277), seed);
                    step = -16;
                    break;
                case -91:
                    result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
                    step = -4;
                    break;
                case -90:
                    hash = remainder.ToString(aetyps.alufbm(27320)).GetHashCode();
                    step = -3;
                    break;
                case -89:
                    step = aetyoz.njjicp(69);
                    break;
                case -88:
                    // Forwards to aetyid.akuwcy when the hash text plus suffix reaches
                    // aetypt.alufbp(6) characters.
                    if ((hash.ToString() + aetyps.alufbm(27302)).ToArray().Count() >= aetypt.alufbp(6))
                    {
                        return aetyid.akuwcy(seed, text, context, out result);
                    }
                    step = -15;
                    break;
                case -87:
                    // Returns the nonzero test on aetypt.alufbp(0).
                    return aetypt.alufbp(0) != 0;
                default:
                    step = aetylz.pkcihh(74);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Holds akuwcy, the last link here; both of its forwarding points call aetyie.lxautj.
    /// </summary>
    internal static class aetyid
    {
        /// <summary>
        /// Same contract, with lookup indices 714 to 718 and masks aetypt.alufbp(1088) and
        /// aetypt.alufbp(57).
        /// </summary>
        internal static bool akuwcy(ulong seed, string text, aetynu context, out string result)
        {
            int hash = 0;
            result = null;
            // Reduction modulo aetypt.alufbp(714).
            seed %= (ulong)(long)aetypt.alufbp(714);
            bool scramble = false;
            int state = aetypv.alufcr(60);
            for (bool ready = false; !ready; )
            {
                state ^= aetypt.alufbp(1088);
                switch (state)
                {
                case -91:
                    state = -10;
                    break;
                case -90:
                    // Forward to aetyie.lxautj once the reduced seed reaches aetypt.alufbp(715).
                    if (seed >= (ulong)(long)aetypt.alufbp(715))
                    {
                        return aetyie.lxautj(seed, text, context, out result);
                    }
                    state = aetypv.alufcr(63);
                    break;
                case -89:
                    // Threshold exit comparing the remainder modulo aetypt.alufbp(716) with
                    // aetypt.alufbp(53).
                    if (seed % (ulong)(long)aetypt.alufbp(716) >= (ulong)(long)aetypt.alufbp(53))
                    {
                        ready = true;
                        break;
                    }
                    state = -5;
                    break;
                case -88:
                    scramble = true;
                    ready = true;
                    break;
                default:
                    state = aetypv.alufcr(60);
                    break;
                }
            }
            if (scramble)
            {
                seed ^= (ulong)aetypt.alufbp(717);
            }
            // Remainder modulo aetypt.alufbp(718), after the optional XOR with aetypt.alufbp(717).
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(718);
            int step = aetypt.alufbp(49);
            while (true)
            {
                step ^= aetypt.alufbp(57);
                switch (step)
                {
                case 94:
                    result = string.Format(aetyps.alufbm(27356), seed);
                    step = 52;
                    break;
                case 95:
                    hash = remainder.ToString(aetyps.alufbm(27380)).GetHashCode();
                    step = 55;
                    break;
                case 96:
                    step = aetypt.alufbp(1081);
                    break;
                case 97:
                    result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
                    step = 54;
                    break;
                case 98:
                    // Forwards to aetyie.lxautj when the hash text plus suffix is long enough,
                    // handing over the possibly scrambled seed.
                    if ((hash.ToString() + aetyps.alufbm(27378)).ToArray().Count() >= aetypt.alufbp(6))
                    {
                        return aetyie.lxautj(seed, text, context, out result);
                    }
                    step = 11;
                    break;
                case 99:
                    // Returns whether aetypt.alufbp(0) is nonzero, ending the chain without a
                    // further call.
                    return aetypt.alufbp(0) != 0;
                default:
                    step = aetypt.alufbp(49);
                    break;
                }
            }
        }
    }
}
