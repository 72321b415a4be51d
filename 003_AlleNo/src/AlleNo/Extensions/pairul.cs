/*
 * Two chains of static methods pass a ulong seed, a string and a paisdp context from one class to
 * the next. Each link reduces the seed with a modulus taken from paisfm.wxhjtb. It then runs
 * switch loops whose selector is XORed with a key on every pass, and it either forwards to the
 * next link, alters the seed, or returns. The bool chain from pairul.mxaaas ends in pairup.hvyjyc,
 * which hands text and context to paisbt.kxuygz unless its gdftnc flag sends it into a state loop.
 * The void chain from pairuq.yabjbk runs pairur through pairva and then forwards to pairvb.bomvwj.
 * The only field is pairup.gdftnc; every other value moves through parameters.
 */
using System;
using System.Linq;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Head of the bool chain. Its method either returns from its own loops or returns whatever
    /// pairum.dpxrak produces for the same text and context.
    /// </summary>
    static class pairul
    {
        /// <summary>
        /// Clearing result first means every return path leaves the out parameter assigned; a
        /// hand-off replaces it with the callee's value. The seed is a value-type copy, so the
        /// reductions and XORs below never reach the caller.
        /// </summary>
        internal static bool mxaaas(ulong seed, string text, paisdp context, out string result)
        {
            result = null;
            // hash stays zero until the second loop assigns it, so a length check that ran first
            // would measure the one-character text "0" plus the suffix.
            int hash = 0;
            // Bounds the seed before any comparison. A zero divisor throws DivideByZeroException,
            // and in an unchecked context a negative int cast to ulong becomes a very large
            // divisor that leaves the seed unchanged.
            seed %= (ulong)paisfm.wxhjtb(251);

            // The selector starts from paisde.xoxrby(43) and is XORed with the key at the top of
            // every pass. A case label is therefore reached only when the value stored on the
            // previous pass, XORed with the key, equals it; the order of cases in the source has
            // no effect.
            int phase = paisde.xoxrby(43);
            bool done = false;
            while (!done)
            {
                phase ^= paisfm.wxhjtb(32);
                switch (phase)
                {
                    case -90:
                        // If the reduced seed is large enough, pairum.dpxrak's answer is returned
                        // directly, and none of the formatting below runs.
                        if (seed >= (ulong)paisfm.wxhjtb(252))
                            return pairum.dpxrak(seed, text, context, out result);
                        phase = -3;
                        break;
                    case -89:
                        // The break inside this if leaves only the switch; setting done is what
                        // ends the while loop, and the seed is kept exactly as reduced.
                        if (seed % (ulong)paisfm.wxhjtb(253) >= (ulong)paisfm.wxhjtb(52))
                        {
                            done = true;
                            break;
                        }
                        phase = -13;
                        break;
                    case -88:
                        phase = -14;
                        break;
                    case -87:
                        // This exit XORs the seed before leaving, so the remainder, the hash and
                        // the formatted result below differ from the other exit for the same
                        // input.
                        seed ^= (ulong)paisfm.wxhjtb(254);
                        done = true;
                        break;
                    default:
                        // An unmatched value puts back the starting selector. If paisde.xoxrby(43)
                        // returns the same value each time, the next XOR repeats the first pass,
                        // restarting the sequence.
                        phase = paisde.xoxrby(43);
                        break;
                }
            }

            // remainder is used only to build the hash; the seed itself is what gets formatted and
            // forwarded.
            ulong remainder = seed % (ulong)paisfm.wxhjtb(255);
            int step = paisde.xoxrby(37);
            // This loop has no exit but return statements. It ends either through pairum.dpxrak or
            // through the return in case -79.
            while (true)
            {
                step ^= paisfm.wxhjtb(1042);
                switch (step)
                {
                    case -84:
                        step = -2;
                        break;
                    case -83:
                        result.Substring(paisfm.wxhjtb(0), result.Length - paisfm.wxhjtb(1));
                        step = -29;
                        break;
                    case -82:
                        // Formats the seed into the out parameter with a pattern from
                        // paisfl.wxhjsy; the caller sees this string if case -79 returns
                        // afterwards.
                        result = string.Format(paisfl.wxhjsy(21527), seed);
                        step = -1;
                        break;
                    case -81:
                        // The remainder is turned into text with a paisfl format and hashed. On
                        // runtimes that randomize string hashing, this value can change between
                        // processes for the same remainder.
                        hash = remainder.ToString(paisfl.wxhjsy(21544)).GetHashCode();
                        step = -30;
                        break;
                    case -80:
                        // The count is the character length of hash's decimal text plus the
                        // suffix. For hash -123 and a two-character suffix it is 4 + 2 = 6, so a
                        // negative hash gains one character from its minus sign.
                        if ((hash.ToString() + paisfl.wxhjsy(21546)).ToArray().Count() >= paisfm.wxhjtb(6))
                            return pairum.dpxrak(seed, text, context, out result);
                        step = -4;
                        break;
                    case -79:
                        // Returns true exactly when paisfm.wxhjtb(0) yields a nonzero int.
                        return paisfm.wxhjtb(0) != 0;
                    default:
                        step = paisde.xoxrby(37);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Second bool link, with the same two-loop layout but its own moduli and keys; it hands off to
    /// pairun.mniaqr.
    /// </summary>
    internal static class pairum
    {
        /// <summary>
        /// It is reached only from pairul.mxaaas, with a seed that was already reduced there and is
        /// reduced again below.
        /// </summary>
        internal static bool dpxrak(ulong seed, string text, paisdp context, out string result)
        {
            result = null;
            int hash = 0;
            seed %= (ulong)paisfm.wxhjtb(256);

            // Here the selector starts from paisfm.wxhjtb(0) instead of a paisde value, and the
            // default branch restores that same start.
            int phase = paisfm.wxhjtb(0);
            bool done = false;
            while (!done)
            {
                phase ^= paisfm.wxhjtb(1087);
                switch (phase)
                {
                    case 93:
                        // A large enough seed skips the rest of this method and returns
                        // pairun.mniaqr's result and out string.
                        if (seed >= (ulong)paisfm.wxhjtb(257))
                            return pairun.mniaqr(seed, text, context, out result);
                        phase = 2;
                        break;
                    case 94:
                        phase = 3;
                        break;
                    case 95:
                        // A remainder at or above the threshold stops the first loop with the seed
                        // unchanged; otherwise phase is reloaded from paisfm.wxhjtb(1053) for
                        // another pass.
                        if (seed % (ulong)paisfm.wxhjtb(258) >= (ulong)paisfm.wxhjtb(12))
                        {
                            done = true;
                            break;
                        }
                        phase = paisfm.wxhjtb(1053);
                        break;
                    case 96:
                        // The XOR exit changes the seed that the second loop formats and may
                        // forward.
                        seed ^= (ulong)paisfm.wxhjtb(259);
                        done = true;
                        break;
                    default:
                        phase = paisfm.wxhjtb(0);
                        break;
                }
            }

            ulong remainder = seed % (ulong)paisfm.wxhjtb(8);
            // step starts from pairsi.ihxjhx(66) and default puts that value back, so an unmatched
            // step repeats the first XOR.
            int step = pairsi.ihxjhx(66);
            while (true)
            {
                step ^= paisfm.wxhjtb(41);
                switch (step)
                {
                    case -86:
                        // Hashes the formatted remainder; the result only feeds the length check
                        // in case -83.
                        hash = remainder.ToString(paisfl.wxhjsy(21579)).GetHashCode();
                        step = -15;
                        break;
                    case -85:
                        // The seed is formatted into result before any possible return, so the out
                        // string reflects the seed after this method's changes.
                        result = string.Format(paisfl.wxhjsy(21581), seed);
                        step = -14;
                        break;
                    case -84:
                        step = paisde.xoxrby(30);
                        break;
                    case -83:
                        // If the length check passes, control moves to pairun.mniaqr, and its
                        // result replaces the string formatted above.
                        if ((hash.ToString() + paisfl.wxhjsy(21598)).ToArray().Count() >= paisfm.wxhjtb(6))
                            return pairun.mniaqr(seed, text, context, out result);
                        step = -9;
                        break;
                    case -82:
                        result.Substring(paisfm.wxhjtb(0), result.Length - paisfm.wxhjtb(1));
                        step = -13;
                        break;
                    case -81:
                        // The only local exit besides the hand-offs; it returns the Boolean form
                        // of paisfm.wxhjtb(0).
                        return paisfm.wxhjtb(0) != 0;
                    default:
                        step = pairsi.ihxjhx(66);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Third bool link; it forwards to pairuo.xlypkc under the same two conditions as the earlier
    /// links.
    /// </summary>
    internal static class pairun
    {
        /// <summary>
        /// Same contract as the earlier links: result is cleared, the seed is narrowed, and either
        /// a local return or a hand-off ends the call.
        /// </summary>
        internal static bool mniaqr(ulong seed, string text, paisdp context, out string result)
        {
            result = null;
            int hash = 0;
            // Reducing by paisfm.wxhjtb(260) limits the range that the threshold test in case 85
            // compares against.
            seed %= (ulong)paisfm.wxhjtb(260);

            int phase = paisfm.wxhjtb(42);
            bool done = false;
            while (!done)
            {
                phase ^= paisfm.wxhjtb(40);
                switch (phase)
                {
                    case 84:
                        phase = 10;
                        break;
                    case 85:
                        // Returning here skips this link's formatting, so the out string comes
                        // from pairuo.xlypkc.
                        if (seed >= (ulong)paisfm.wxhjtb(261))
                            return pairuo.xlypkc(seed, text, context, out result);
                        phase = 8;
                        break;
                    case 86:
                        // The threshold paisfm.wxhjtb(43) is also the value phase gets on a failed
                        // test, so the following pass sees it XORed with the key.
                        if (seed % (ulong)paisfm.wxhjtb(262) >= (ulong)paisfm.wxhjtb(43))
                        {
                            done = true;
                            break;
                        }
                        phase = paisfm.wxhjtb(43);
                        break;
                    case 87:
                        // Alternate exit: the seed is XORed before the remainder is taken.
                        seed ^= (ulong)paisfm.wxhjtb(263);
                        done = true;
                        break;
                    default:
                        phase = paisfm.wxhjtb(42);
                        break;
                }
            }

            // The remainder modulus paisfm.wxhjtb(264) is separate from the one that reduced the
            // seed.
            ulong remainder = seed % (ulong)paisfm.wxhjtb(264);
            int step = paisde.xoxrby(37);
            while (true)
            {
                step ^= paisfm.wxhjtb(515);
                switch (step)
                {
                    case -87:
                        // Counts characters of the hash text plus the suffix; at or above
                        // paisfm.wxhjtb(6), control passes to pairuo.xlypkc.
                        if ((hash.ToString() + paisfl.wxhjsy(21631)).ToArray().Count() >= paisfm.wxhjtb(6))
                            return pairuo.xlypkc(seed, text, context, out result);
                        step = -4;
                        break;
                    case -86:
                        // Stores the formatted seed as the out string for a later local return.
                        result = string.Format(paisfl.wxhjsy(21893), seed);
                        step = -6;
                        break;
                    case -85:
                        // The hash is derived from the remainder's formatted text, not from the
                        // seed directly.
                        hash = remainder.ToString(paisfl.wxhjsy(21910)).GetHashCode();
                        step = -1;
                        break;
                    case -84:
                        result.Substring(paisfm.wxhjtb(0), result.Length - paisfm.wxhjtb(1));
                        step = -8;
                        break;
                    case -83:
                        // This branch reloads step from pairsi.ihxjhx(52), a different source from
                        // the paisde.xoxrby(37) start.
                        step = pairsi.ihxjhx(52);
                        break;
                    case -82:
                        // Local return: the result is true only if paisfm.wxhjtb(0) is nonzero.
                        return paisfm.wxhjtb(0) != 0;
                    default:
                        step = paisde.xoxrby(37);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Fourth bool link; it forwards to pairup.hvyjyc, the last method of the bool chain.
    /// </summary>
    internal static class pairuo
    {
        /// <summary>
        /// Both of its hand-offs pass the current seed, text and context to pairup.hvyjyc, which
        /// adds the clock millisecond to the seed.
        /// </summary>
        internal static bool xlypkc(ulong seed, string text, paisdp context, out string result)
        {
            result = null;
            int hash = 0;
            seed %= (ulong)paisfm.wxhjtb(265);

            // phase and later step start from plain paisfm values, and the default branches
            // restore those starts.
            int phase = paisfm.wxhjtb(12);
            bool done = false;
            while (!done)
            {
                phase ^= paisfm.wxhjtb(495);
                switch (phase)
                {
                    case 80:
                        // A seed at or above paisfm.wxhjtb(266) goes straight to pairup.hvyjyc.
                        if (seed >= (ulong)paisfm.wxhjtb(266))
                            return pairup.hvyjyc(seed, text, context, out result);
                        phase = 5;
                        break;
                    case 81:
                        phase = 6;
                        break;
                    case 82:
                        // Stops the first loop without changing the seed when the remainder
                        // reaches paisfm.wxhjtb(42).
                        if (seed % (ulong)paisfm.wxhjtb(267) >= (ulong)paisfm.wxhjtb(42))
                        {
                            done = true;
                            break;
                        }
                        phase = paisfm.wxhjtb(7);
                        break;
                    case 83:
                        // Alternate exit that XORs the seed with paisfm.wxhjtb(268) first.
                        seed ^= (ulong)paisfm.wxhjtb(268);
                        done = true;
                        break;
                    default:
                        phase = paisfm.wxhjtb(12);
                        break;
                }
            }

            // Remainder for hashing, taken after any XOR applied above.
            ulong remainder = seed % (ulong)paisfm.wxhjtb(269);
            int step = paisfm.wxhjtb(42);
            while (true)
            {
                step ^= paisfm.wxhjtb(960);
                switch (step)
                {
                    case 86:
                        // Length check on the hash text plus suffix; a pass forwards to
                        // pairup.hvyjyc and returns its answer.
                        if ((hash.ToString() + paisfl.wxhjsy(21921)).ToArray().Count() >= paisfm.wxhjtb(6))
                            return pairup.hvyjyc(seed, text, context, out result);
                        step = 8;
                        break;
                    case 87:
                        result.Substring(paisfm.wxhjtb(0), result.Length - paisfm.wxhjtb(1));
                        step = 10;
                        break;
                    case 88:
                        step = paisfm.wxhjtb(43);
                        break;
                    case 89:
                        // Writes the formatted seed to result; later cases may still replace it
                        // through the hand-off.
                        result = string.Format(paisfl.wxhjsy(21928), seed);
                        step = 6;
                        break;
                    case 90:
                        // The hash comes from the remainder text formatted with a paisfl pattern.
                        hash = remainder.ToString(paisfl.wxhjsy(21947)).GetHashCode();
                        step = 7;
                        break;
                    case 91:
                        // Local return: the Boolean form of paisfm.wxhjtb(0).
                        return paisfm.wxhjtb(0) != 0;
                    default:
                        step = paisfm.wxhjtb(42);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// End of the bool chain. It holds gdftnc, a static flag that keeps its value across calls for
    /// the life of the process.
    /// </summary>
    internal static class pairup
    {
        /// <summary>
        /// Assigned only while it is false, so once it is true it stays true here, and every later
        /// call takes the state-loop branch.
        /// </summary>
        internal static bool gdftnc;

        /// <summary>
        /// The result comes either from the state loop, when gdftnc is set, or from paisbt.kxuygz.
        /// </summary>
        internal static bool hvyjyc(ulong seed, string text, paisdp context, out string result)
        {
            result = null;
            // Adds the local clock's millisecond (0 to 999), so two calls with the same seed can
            // build different stamps; ulong addition wraps on overflow in an unchecked context.
            seed += (ulong)DateTime.Now.Millisecond;
            // stamp is the seed's default decimal text followed by text and context formatted
            // through a paisfl pattern. A null argument formats as empty, and context is formatted
            // through its ToString.
            string stamp = string.Concat(seed.ToString(), string.Format(paisfl.wxhjsy(21963), text, context));
            if (!gdftnc)
                gdftnc = stamp == seed.ToString(paisfl.wxhjsy(21983));

            if (gdftnc)
            {
                // phase picks whether to reset, advance or act on state, and state picks the
                // action, so there are two levels of dispatch.
                int state = paisfm.wxhjtb(8);
                int phase = 12;
                while (true)
                {
                    // Each pass XORs phase with paisfm.wxhjtb(1083) before the switch, just as in
                    // the chain links.
                    phase ^= paisfm.wxhjtb(1083);
                    switch (phase)
                    {
                        case 92:
                            phase = paisfm.wxhjtb(51);
                            // Inside this loop, continue restarts the while loop directly; no case
                            // here uses break to leave it.
                            continue;
                        case 93:
                            // Puts both selectors back to the values assigned before the loop.
                            state = paisfm.wxhjtb(8);
                            phase = 12;
                            continue;
                        case 94:
                            // A break in these inner cases leaves only the inner switch and
                            // reaches the XOR after it; the inner default sets phase and
                            // continues, skipping that XOR.
                            switch (state)
                            {
                                case 89:
                                    state = paisfm.wxhjtb(4);
                                    break;
                                case 90:
                                    // In this branch result is formatted from context alone; text
                                    // is not used.
                                    result = string.Format(paisfl.wxhjsy(21985), context);
                                    state = 4;
                                    break;
                                case 91:
                                    result.Substring(paisfm.wxhjtb(0), result.Length - paisfm.wxhjtb(1));
                                    state = 3;
                                    break;
                                case 92:
                                    // The only return inside the loop, giving the Boolean form of
                                    // paisfm.wxhjtb(1); the loop keeps running until this case is
                                    // reached.
                                    return paisfm.wxhjtb(1) != 0;
                                default:
                                    phase = 14;
                                    continue;
                            }
                            // After each inner action state is XORed with paisfm.wxhjtb(47), so
                            // the stored literals 4 and 3 are re-keyed before the next dispatch.
                            state ^= paisfm.wxhjtb(47);
                            phase = paisfm.wxhjtb(36);
                            continue;
                        case 95:
                            // Same re-keying as after an inner action, applied here without acting
                            // on state.
                            state ^= paisfm.wxhjtb(47);
                            phase = paisfm.wxhjtb(36);
                            continue;
                        default:
                            phase = paisfm.wxhjtb(36);
                            continue;
                    }
                }
            }

            // Used whenever gdftnc is false after the check; paisbt.kxuygz supplies both the out
            // string and the return value.
            return paisbt.kxuygz(text, context, out result);
        }
    }

    /// <summary>
    /// Entry point of the void chain; it is the only public method among these classes.
    /// </summary>
    internal static class pairuq
    {
        public static void yabjbk(string text, paisdp context)
        {
            // The starting seed comes from paisfm.wxhjtb(270), not from the caller, so each call
            // starts the chain from the same index.
            ulong start = (ulong)paisfm.wxhjtb(270);
            // Text and context pass through unchanged; only the seed is transformed along the
            // chain.
            pairur.abpvsn(start, text, context);
        }
    }

    /// <summary>
    /// First void link. It has the same layout as the bool links, but with no out parameter, so
    /// each exit is a plain return.
    /// </summary>
    internal static class pairur
    {
        /// <summary>
        /// Ends either by calling pairus.vekyyg and returning, or by returning on its own.
        /// </summary>
        internal static void abpvsn(ulong seed, string text, paisdp context)
        {
            int hash = 0;
            // A zero result from paisfm.wxhjtb(271) would throw DivideByZeroException before any
            // loop runs.
            seed %= (ulong)paisfm.wxhjtb(271);

            int phase = paisfm.wxhjtb(1);
            bool done = false;
            while (!done)
            {
                phase ^= paisfm.wxhjtb(1083);
                switch (phase)
                {
                    case 82:
                        if (seed >= (ulong)paisfm.wxhjtb(272))
                        {
                            // The call is followed by return, so nothing after the loop runs for
                            // this call once pairus.vekyyg finishes.
                            pairus.vekyyg(seed, text, context);
                            return;
                        }
                        phase = 7;
                        break;
                    case 83:
                        phase = 0;
                        break;
                    case 84:
                        // Modulus index 119 and threshold index 8 decide whether the loop ends
                        // with the seed as reduced or continues through phase 6.
                        if (seed % (ulong)paisfm.wxhjtb(119) >= (ulong)paisfm.wxhjtb(8))
                        {
                            done = true;
                            break;
                        }
                        phase = 6;
                        break;
                    case 85:
                        // The other way out of the first loop XORs the seed, which changes the
                        // remainder used below.
                        seed ^= (ulong)paisfm.wxhjtb(273);
                        done = true;
                        break;
                    default:
                        phase = paisfm.wxhjtb(1);
                        break;
                }
            }

            // The remainder's text is hashed, and that hash alone decides the forward in case -86.
            ulong remainder = seed % (ulong)paisfm.wxhjtb(274);
            int step = pairsi.ihxjhx(60);
            while (true)
            {
                step ^= paisfm.wxhjtb(41);
                switch (step)
                {
                    case -88:
                        // Reloads step from paisde.xoxrby(34), a source other than the
                        // pairsi.ihxjhx(60) start.
                        step = paisde.xoxrby(34);
                        break;
                    case -87:
                        hash = remainder.ToString(paisfl.wxhjsy(22005)).GetHashCode();
                        step = -10;
                        break;
                    case -86:
                        // With the hash text plus suffix at or above paisfm.wxhjtb(6) characters,
                        // the chain goes on to pairus.vekyyg.
                        if ((hash.ToString() + paisfl.wxhjsy(22007)).ToArray().Count() >= paisfm.wxhjtb(6))
                        {
                            pairus.vekyyg(seed, text, context);
                            return;
                        }
                        step = -9;
                        break;
                    case -85:
                        // Returning here skips pairus and every later link for this call.
                        return;
                    default:
                        step = pairsi.ihxjhx(60);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Second void link; it forwards to pairut.gsvkgq.
    /// </summary>
    internal static class pairus
    {
        /// <summary>
        /// Same shape as pairur.abpvsn, with its own modulus, threshold and XOR keys.
        /// </summary>
        internal static void vekyyg(ulong seed, string text, paisdp context)
        {
            int hash = 0;
            seed %= (ulong)paisfm.wxhjtb(275);

            int phase = paisfm.wxhjtb(24);
            bool done = false;
            while (!done)
            {
                phase ^= paisfm.wxhjtb(1085);
                switch (phase)
                {
                    case 80:
                        phase = 9;
                        break;
                    case 81:
                        // A seed at or above paisfm.wxhjtb(276) goes on to pairut.gsvkgq and this
                        // method returns.
                        if (seed >= (ulong)paisfm.wxhjtb(276))
                        {
                            pairut.gsvkgq(seed, text, context);
                            return;
                        }
                        phase = paisfm.wxhjtb(42);
                        break;
                    case 82:
                        // Ends the first loop without touching the seed when the remainder reaches
                        // paisfm.wxhjtb(37).
                        if (seed % (ulong)paisfm.wxhjtb(277) >= (ulong)paisfm.wxhjtb(37))
                        {
                            done = true;
                            break;
                        }
                        phase = 10;
                        break;
                    case 83:
                        // Alternate first-loop exit that XORs the seed.
                        seed ^= (ulong)paisfm.wxhjtb(278);
                        done = true;
                        break;
                    default:
                        phase = paisfm.wxhjtb(24);
                        break;
                }
            }

            ulong remainder = seed % (ulong)paisfm.wxhjtb(279);
            int step = paisde.xoxrby(30);
            while (true)
            {
                step ^= paisfm.wxhjtb(495);
                switch (step)
                {
                    case -89:
                        // Only this case assigns hash; until it runs, hash keeps its initial zero.
                        hash = remainder.ToString(paisfl.wxhjsy(21767)).GetHashCode();
                        step = -2;
                        break;
                    case -88:
                        step = -1;
                        break;
                    case -87:
                        // Passing the length check moves on to pairut.gsvkgq.
                        if ((hash.ToString() + paisfl.wxhjsy(21769)).ToArray().Count() >= paisfm.wxhjtb(6))
                        {
                            pairut.gsvkgq(seed, text, context);
                            return;
                        }
                        // A failed check reloads step from paisde.xoxrby(37) rather than the
                        // starting paisde.xoxrby(30).
                        step = paisde.xoxrby(37);
                        break;
                    case -86:
                        // Local return, ending the chain at this link.
                        return;
                    default:
                        step = paisde.xoxrby(30);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Third void link; it forwards to pairuu.qrnhuk.
    /// </summary>
    internal static class pairut
    {
        /// <summary>
        /// Follows the same reduce, first-loop, remainder and second-loop sequence as the other
        /// links.
        /// </summary>
        internal static void gsvkgq(ulong seed, string text, paisdp context)
        {
            int hash = 0;
            seed %= (ulong)paisfm.wxhjtb(280);

            int phase = paisfm.wxhjtb(42);
            bool done = false;
            while (!done)
            {
                phase ^= paisfm.wxhjtb(1082);
                switch (phase)
                {
                    case 95:
                        // A large enough seed passes to pairuu.qrnhuk.
                        if (seed >= (ulong)paisfm.wxhjtb(281))
                        {
                            pairuu.qrnhuk(seed, text, context);
                            return;
                        }
                        phase = 52;
                        break;
                    case 96:
                        // Uses the paisfm.wxhjtb(12) threshold to decide whether the first loop
                        // ends with the seed unchanged.
                        if (seed % (ulong)paisfm.wxhjtb(282) >= (ulong)paisfm.wxhjtb(12))
                        {
                            done = true;
                            break;
                        }
                        phase = 54;
                        break;
                    case 97:
                        // This branch loads phase from paisfm.wxhjtb(1076) instead of a literal.
                        phase = paisfm.wxhjtb(1076);
                        break;
                    case 98:
                        // XORs the seed before the second loop.
                        seed ^= (ulong)paisfm.wxhjtb(283);
                        done = true;
                        break;
                    default:
                        phase = paisfm.wxhjtb(42);
                        break;
                }
            }

            ulong remainder = seed % (ulong)paisfm.wxhjtb(284);
            int step = paisde.xoxrby(53);
            while (true)
            {
                step ^= paisfm.wxhjtb(32);
                switch (step)
                {
                    case -94:
                        // The hash text plus suffix length gates the forward to pairuu.qrnhuk.
                        if ((hash.ToString() + paisfl.wxhjsy(21786)).ToArray().Count() >= paisfm.wxhjtb(6))
                        {
                            pairuu.qrnhuk(seed, text, context);
                            return;
                        }
                        step = -1;
                        break;
                    case -93:
                        step = -7;
                        break;
                    case -92:
                        // Hash of the remainder's formatted text.
                        hash = remainder.ToString(paisfl.wxhjsy(21793)).GetHashCode();
                        step = -8;
                        break;
                    case -91:
                        // Local return, with no further link called.
                        return;
                    default:
                        step = paisde.xoxrby(53);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Fourth void link; it forwards to pairuv.mlgkhk.
    /// </summary>
    internal static class pairuu
    {
        /// <summary>
        /// Same contract as the other void links: it either forwards and returns, or returns on its
        /// own.
        /// </summary>
        internal static void qrnhuk(ulong seed, string text, paisdp context)
        {
            int hash = 0;
            seed %= (ulong)paisfm.wxhjtb(285);

            int phase = paisfm.wxhjtb(5);
            bool done = false;
            while (!done)
            {
                phase ^= paisfm.wxhjtb(495);
                switch (phase)
                {
                    case 83:
                        phase = 4;
                        break;
                    case 84:
                        // The remainder test is listed before the hand-off test here, but only the
                        // XORed selector decides which runs.
                        if (seed % (ulong)paisfm.wxhjtb(287) >= (ulong)paisfm.wxhjtb(42))
                        {
                            done = true;
                            break;
                        }
                        phase = 1;
                        break;
                    case 85:
                        // A seed at or above paisfm.wxhjtb(286) goes to pairuv.mlgkhk.
                        if (seed >= (ulong)paisfm.wxhjtb(286))
                        {
                            pairuv.mlgkhk(seed, text, context);
                            return;
                        }
                        phase = 3;
                        break;
                    case 86:
                        // Alternate exit that XORs the seed with paisfm.wxhjtb(288).
                        seed ^= (ulong)paisfm.wxhjtb(288);
                        done = true;
                        break;
                    default:
                        phase = paisfm.wxhjtb(5);
                        break;
                }
            }

            // The remainder for hashing uses the separate modulus paisfm.wxhjtb(289).
            ulong remainder = seed % (ulong)paisfm.wxhjtb(289);
            int step = paisde.xoxrby(30);
            while (true)
            {
                step ^= paisfm.wxhjtb(495);
                switch (step)
                {
                    case -91:
                        step = -14;
                        break;
                    case -90:
                        // Forwards to pairuv.mlgkhk when the hash text plus suffix is long enough.
                        if ((hash.ToString() + paisfl.wxhjsy(21912)).ToArray().Count() >= paisfm.wxhjtb(6))
                        {
                            pairuv.mlgkhk(seed, text, context);
                            return;
                        }
                        step = -1;
                        break;
                    case -89:
                        hash = remainder.ToString(paisfl.wxhjsy(21919)).GetHashCode();
                        step = -15;
                        break;
                    case -88:
                        // Local return, ending the void chain here.
                        return;
                    default:
                        step = paisde.xoxrby(30);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Fifth void link; it forwards to pairuw.rcpmrj.
    /// </summary>
    internal static class pairuv
    {
        /// <summary>
        /// Mirrors the earlier void links with different constants.
        /// </summary>
        internal static void mlgkhk(ulong seed, string text, paisdp context)
        {
            int hash = 0;
            seed %= (ulong)paisfm.wxhjtb(290);

            // The starting selector comes from paisde.xoxrby(44), which default puts back.
            int phase = paisde.xoxrby(44);
            bool done = false;
            while (!done)
            {
                phase ^= paisfm.wxhjtb(1042);
                switch (phase)
                {
                    case -94:
                        // When the remainder reaches paisfm.wxhjtb(37), the first loop ends with
                        // the seed unchanged.
                        if (seed % (ulong)paisfm.wxhjtb(292) >= (ulong)paisfm.wxhjtb(37))
                        {
                            done = true;
                            break;
                        }
                        phase = -9;
                        break;
                    case -93:
                        // Otherwise, a seed at or above paisfm.wxhjtb(291) is handed to
                        // pairuw.rcpmrj.
                        if (seed >= (ulong)paisfm.wxhjtb(291))
                        {
                            pairuw.rcpmrj(seed, text, context);
                            return;
                        }
                        phase = paisde.xoxrby(30);
                        break;
                    case -92:
                        phase = -10;
                        break;
                    case -91:
                        // XORs the seed before leaving the first loop.
                        seed ^= (ulong)paisfm.wxhjtb(293);
                        done = true;
                        break;
                    default:
                        phase = paisde.xoxrby(44);
                        break;
                }
            }

            ulong remainder = seed % (ulong)paisfm.wxhjtb(294);
            int step = paisfm.wxhjtb(5);
            while (true)
            {
                step ^= paisfm.wxhjtb(1084);
                switch (step)
                {
                    case 89:
                        // Hashes the remainder's formatted text.
                        hash = remainder.ToString(paisfl.wxhjsy(21945)).GetHashCode();
                        step = 1;
                        break;
                    case 90:
                        // The length check decides whether pairuw.rcpmrj runs.
                        if ((hash.ToString() + paisfl.wxhjsy(21949)).ToArray().Count() >= paisfm.wxhjtb(6))
                        {
                            pairuw.rcpmrj(seed, text, context);
                            return;
                        }
                        step = paisfm.wxhjtb(12);
                        break;
                    case 91:
                        step = 0;
                        break;
                    case 92:
                        // Local return without forwarding.
                        return;
                    default:
                        step = paisfm.wxhjtb(5);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Sixth void link; it forwards to pairux.drwmfx.
    /// </summary>
    internal static class pairuw
    {
        /// <summary>
        /// Same structure again; its selectors start from pairsi.ihxjhx(56) and paisfm.wxhjtb(317).
        /// </summary>
        internal static void rcpmrj(ulong seed, string text, paisdp context)
        {
            int hash = 0;
            seed %= (ulong)paisfm.wxhjtb(295);

            int phase = pairsi.ihxjhx(56);
            bool done = false;
            while (!done)
            {
                phase ^= paisfm.wxhjtb(960);
                switch (phase)
                {
                    case -82:
                        // A large enough seed goes on to pairux.drwmfx.
                        if (seed >= (ulong)paisfm.wxhjtb(296))
                        {
                            pairux.drwmfx(seed, text, context);
                            return;
                        }
                        phase = -31;
                        break;
                    case -81:
                        // Reloads phase from paisde.xoxrby(53), not from the starting source.
                        phase = paisde.xoxrby(53);
                        break;
                    case -80:
                        // Ends the first loop with the seed unchanged once the remainder reaches
                        // paisfm.wxhjtb(5).
                        if (seed % (ulong)paisfm.wxhjtb(297) >= (ulong)paisfm.wxhjtb(5))
                        {
                            done = true;
                            break;
                        }
                        phase = -32;
                        break;
                    case -79:
                        // The XOR exit changes the seed for the rest of the method and for any
                        // forward.
                        seed ^= (ulong)paisfm.wxhjtb(298);
                        done = true;
                        break;
                    default:
                        phase = pairsi.ihxjhx(56);
                        break;
                }
            }

            ulong remainder = seed % (ulong)paisfm.wxhjtb(299);
            int step = paisfm.wxhjtb(317);
            while (true)
            {
                step ^= paisfm.wxhjtb(495);
                switch (step)
                {
                    case 94:
                        // Forwards to pairux.drwmfx when the hash text plus suffix reaches
                        // paisfm.wxhjtb(6) characters.
                        if ((hash.ToString() + paisfl.wxhjsy(21956)).ToArray().Count() >= paisfm.wxhjtb(6))
                        {
                            pairux.drwmfx(seed, text, context);
                            return;
                        }
                        step = paisfm.wxhjtb(526);
                        break;
                    case 95:
                        step = 8;
                        break;
                    case 96:
                        // Computes the hash that the check above relies on.
                        hash = remainder.ToString(paisfl.wxhjsy(21981)).GetHashCode();
                        step = 9;
                        break;
                    case 97:
                        // Local return.
                        return;
                    default:
                        step = paisfm.wxhjtb(317);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Seventh void link; it forwards to pairuy.exipmm.
    /// </summary>
    internal static class pairux
    {
        /// <summary>
        /// Follows the pattern of the preceding links.
        /// </summary>
        internal static void drwmfx(ulong seed, string text, paisdp context)
        {
            int hash = 0;
            seed %= (ulong)paisfm.wxhjtb(300);

            int phase = paisfm.wxhjtb(6);
            bool done = false;
            while (!done)
            {
                phase ^= paisfm.wxhjtb(495);
                switch (phase)
                {
                    case 82:
                        // Takes the remainder with paisfm.wxhjtb(57) and compares it to
                        // paisfm.wxhjtb(24) to decide whether the first loop ends.
                        if (seed % (ulong)paisfm.wxhjtb(57) >= (ulong)paisfm.wxhjtb(24))
                        {
                            done = true;
                            break;
                        }
                        phase = paisfm.wxhjtb(5);
                        break;
                    case 83:
                        phase = 4;
                        break;
                    case 84:
                        // A seed at or above paisfm.wxhjtb(301) passes to pairuy.exipmm.
                        if (seed >= (ulong)paisfm.wxhjtb(301))
                        {
                            pairuy.exipmm(seed, text, context);
                            return;
                        }
                        phase = 5;
                        break;
                    case 85:
                        // XORs the seed on the alternate exit.
                        seed ^= (ulong)paisfm.wxhjtb(302);
                        done = true;
                        break;
                    default:
                        phase = paisfm.wxhjtb(6);
                        break;
                }
            }

            ulong remainder = seed % (ulong)paisfm.wxhjtb(303);
            int step = paisfm.wxhjtb(36);
            while (true)
            {
                step ^= paisfm.wxhjtb(495);
                switch (step)
                {
                    case 89:
                        // The length gate for the forward to pairuy.exipmm.
                        if ((hash.ToString() + paisfl.wxhjsy(21996)).ToArray().Count() >= paisfm.wxhjtb(6))
                        {
                            pairuy.exipmm(seed, text, context);
                            return;
                        }
                        step = 11;
                        break;
                    case 90:
                        // Hash of the remainder's text; step then comes from paisfm.wxhjtb(53).
                        hash = remainder.ToString(paisfl.wxhjsy(22003)).GetHashCode();
                        step = paisfm.wxhjtb(53);
                        break;
                    case 91:
                        step = 12;
                        break;
                    case 92:
                        // Local return.
                        return;
                    default:
                        step = paisfm.wxhjtb(36);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Eighth void link; it forwards to pairuz.hmovkn.
    /// </summary>
    internal static class pairuy
    {
        /// <summary>
        /// Same reduce-and-dispatch sequence.
        /// </summary>
        internal static void exipmm(ulong seed, string text, paisdp context)
        {
            int hash = 0;
            seed %= (ulong)paisfm.wxhjtb(304);

            int phase = paisfm.wxhjtb(7);
            bool done = false;
            while (!done)
            {
                phase ^= paisfm.wxhjtb(32);
                switch (phase)
                {
                    case 94:
                        // A large enough seed goes to pairuz.hmovkn.
                        if (seed >= (ulong)paisfm.wxhjtb(305))
                        {
                            pairuz.hmovkn(seed, text, context);
                            return;
                        }
                        phase = 58;
                        break;
                    case 95:
                        phase = 5;
                        break;
                    case 96:
                        // Ends the first loop unchanged when the remainder reaches
                        // paisfm.wxhjtb(8); otherwise phase is reloaded from paisfm.wxhjtb(932).
                        if (seed % (ulong)paisfm.wxhjtb(306) >= (ulong)paisfm.wxhjtb(8))
                        {
                            done = true;
                            break;
                        }
                        phase = paisfm.wxhjtb(932);
                        break;
                    case 97:
                        // Alternate exit with an XOR on the seed.
                        seed ^= (ulong)paisfm.wxhjtb(307);
                        done = true;
                        break;
                    default:
                        phase = paisfm.wxhjtb(7);
                        break;
                }
            }

            ulong remainder = seed % (ulong)paisfm.wxhjtb(308);
            // step starts from pairsd.jwktrr(33), and default puts that back.
            int step = pairsd.jwktrr(33);
            while (true)
            {
                step ^= paisfm.wxhjtb(1085);
                switch (step)
                {
                    case -96:
                        step = -7;
                        break;
                    case -95:
                        // Hashes the remainder, then loads step from pairsi.ihxjhx(52).
                        hash = remainder.ToString(paisfl.wxhjsy(22014)).GetHashCode();
                        step = pairsi.ihxjhx(52);
                        break;
                    case -94:
                        // A passing length check forwards to pairuz.hmovkn.
                        if ((hash.ToString() + paisfl.wxhjsy(21760)).ToArray().Count() >= paisfm.wxhjtb(6))
                        {
                            pairuz.hmovkn(seed, text, context);
                            return;
                        }
                        step = -6;
                        break;
                    case -93:
                        // Local return.
                        return;
                    default:
                        step = pairsd.jwktrr(33);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Ninth void link; it forwards to pairva.sqltto.
    /// </summary>
    internal static class pairuz
    {
        /// <summary>
        /// Same pattern, with selectors seeded from pairsd.jwktrr and paisei.leidyk.
        /// </summary>
        internal static void hmovkn(ulong seed, string text, paisdp context)
        {
            int hash = 0;
            seed %= (ulong)paisfm.wxhjtb(309);

            // The starting selector is pairsd.jwktrr(33); case -84 reloads from pairsd.jwktrr(35)
            // instead.
            int phase = pairsd.jwktrr(33);
            bool done = false;
            while (!done)
            {
                phase ^= paisfm.wxhjtb(48);
                switch (phase)
                {
                    case -84:
                        phase = pairsd.jwktrr(35);
                        break;
                    case -83:
                        // A seed at or above paisfm.wxhjtb(310) passes to pairva.sqltto.
                        if (seed >= (ulong)paisfm.wxhjtb(310))
                        {
                            pairva.sqltto(seed, text, context);
                            return;
                        }
                        phase = -5;
                        break;
                    case -82:
                        // The remainder test against paisfm.wxhjtb(24) ends the first loop with
                        // the seed unchanged.
                        if (seed % (ulong)paisfm.wxhjtb(311) >= (ulong)paisfm.wxhjtb(24))
                        {
                            done = true;
                            break;
                        }
                        phase = -6;
                        break;
                    case -81:
                        // XORs the seed before the second loop.
                        seed ^= (ulong)paisfm.wxhjtb(312);
                        done = true;
                        break;
                    default:
                        phase = pairsd.jwktrr(33);
                        break;
                }
            }

            ulong remainder = seed % (ulong)paisfm.wxhjtb(313);
            int step = paisei.leidyk(90);
            while (true)
            {
                step ^= paisfm.wxhjtb(1086);
                switch (step)
                {
                    case -90:
                        // The length check forwards to pairva.sqltto; on failure step comes from
                        // paisei.leidyk(87).
                        if ((hash.ToString() + paisfl.wxhjsy(21776)).ToArray().Count() >= paisfm.wxhjtb(6))
                        {
                            pairva.sqltto(seed, text, context);
                            return;
                        }
                        step = paisei.leidyk(87);
                        break;
                    case -89:
                        // Computes the hash of the remainder's formatted text.
                        hash = remainder.ToString(paisfl.wxhjsy(21784)).GetHashCode();
                        step = -58;
                        break;
                    case -88:
                        step = -56;
                        break;
                    case -87:
                        // Local return.
                        return;
                    default:
                        step = paisei.leidyk(90);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Last void link shown; it forwards to pairvb.bomvwj.
    /// </summary>
    internal static class pairva
    {
        /// <summary>
        /// Same structure as the other void links, ending the chain either here or in
        /// pairvb.bomvwj.
        /// </summary>
        internal static void sqltto(ulong seed, string text, paisdp context)
        {
            int hash = 0;
            seed %= (ulong)paisfm.wxhjtb(314);

            int phase = paisfm.wxhjtb(52);
            bool done = false;
            while (!done)
            {
                phase ^= paisfm.wxhjtb(1087);
                switch (phase)
                {
                    case 80:
                        phase = 13;
                        break;
                    case 81:
                        // A large enough seed passes to pairvb.bomvwj.
                        if (seed >= (ulong)paisfm.wxhjtb(315))
                        {
                            pairvb.bomvwj(seed, text, context);
                            return;
                        }
                        phase = 15;
                        break;
                    case 82:
                        // Reuses the paisfm.wxhjtb(57) modulus, with threshold paisfm.wxhjtb(7).
                        if (seed % (ulong)paisfm.wxhjtb(57) >= (ulong)paisfm.wxhjtb(7))
                        {
                            done = true;
                            break;
                        }
                        phase = 14;
                        break;
                    case 83:
                        // Alternate exit that XORs the seed with paisfm.wxhjtb(316).
                        seed ^= (ulong)paisfm.wxhjtb(316);
                        done = true;
                        break;
                    default:
                        phase = paisfm.wxhjtb(52);
                        break;
                }
            }

            ulong remainder = seed % (ulong)paisfm.wxhjtb(317);
            int step = paisfm.wxhjtb(36);
            while (true)
            {
                step ^= paisfm.wxhjtb(1042);
                switch (step)
                {
                    case 93:
                        step = 15;
                        break;
                    case 94:
                        // Forwards to pairvb.bomvwj when the hash text plus suffix is long enough.
                        if ((hash.ToString() + paisfl.wxhjsy(21795)).ToArray().Count() >= paisfm.wxhjtb(6))
                        {
                            pairvb.bomvwj(seed, text, context);
                            return;
                        }
                        step = 50;
                        break;
                    case 95:
                        // Hash of the remainder text, which feeds the check above.
                        hash = remainder.ToString(paisfl.wxhjsy(21801)).GetHashCode();
                        step = paisfm.wxhjtb(52);
                        break;
                    case 96:
                        // Local return; pairvb.bomvwj is not called on this path.
                        return;
                    default:
                        step = paisfm.wxhjtb(36);
                        break;
                }
            }
        }
    }
}
