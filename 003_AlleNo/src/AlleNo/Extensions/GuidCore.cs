/*
 * Twelve static classes each hold one method with the same signature, and together they form a
 * chain: jdniab.wqdvkd can forward to jdniac.qbblyl, that one to jdniad.shjmas, and so on through
 * jdniam.padwnf, which forwards to jdnian.fkyaig. Each method first reduces seed modulo a value
 * from jdnilx.uuqnfg. It then runs a first state machine that may forward the call, end with
 * scramble false, or set scramble true, and it XORs seed when the flag is set. A second state
 * machine may then format message from seed, derive a hash from seed's remainder, forward the
 * call, or return a boolean taken from a lookup. key and context are never read here and are only
 * passed down the chain, and which cases run depends on the integers the lookup helpers return.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First link of the chain; its one method either returns directly or hands everything to
    /// jdniac.qbblyl.
    /// </summary>
    internal static class jdniab
    {
        /// <summary>
        /// Gets its result either from jdniac.qbblyl, reached from either loop, or from the
        /// returning case of the second loop, which yields jdnilx.uuqnfg(0) != 0.
        /// </summary>
        internal static bool wqdvkd(ulong seed, string key, jdnijy context, out string message)
        {
            // Clearing first gives the direct-return path a defined value of null when the
            // formatting case has not run before the return.
            message = null;
            // Stays 0 until the hash case runs, so a length check reached first measures the text
            // "0", one character, plus the looked-up suffix.
            int hash = default;
            // Puts seed in the range 0 to one less than uuqnfg(181), so the later forward test
            // against uuqnfg(182) can only pass when that threshold is below the modulus; a lookup
            // of 0 here would throw DivideByZeroException.
            seed = seed % (ulong)jdnilx.uuqnfg(181);
            // Only case 47 of the first loop sets this flag, and it decides whether seed is XORed
            // before the second loop.
            bool scramble = false;
            // The loop XORs before it switches, so the first case tested is uuqnfg(66) ^
            // uuqnfg(525), not this start value itself.
            int state = jdnilx.uuqnfg(66);
            while (true)
            {
                // Every pass applies the same mask, so a literal target such as 24 below selects
                // case 24 ^ mask on the next pass; XOR with a fixed mask undoes itself, which is
                // why the assigned targets never match the case labels directly.
                state ^= jdnilx.uuqnfg(525);
                switch (state)
                {
                    // This forward passes the reduced seed before any scramble, so the next link
                    // sees only the result of the modulo step.
                    case 44:
                        if (seed >= (ulong)jdnilx.uuqnfg(182))
                        {
                            return jdniac.qbblyl(seed, key, context, out message);
                        }

                        state = 24;
                        continue;
                    case 45:
                        state = jdnilx.uuqnfg(498);
                        continue;
                    case 46:
                        // At or above the threshold the switch is left with break, and the break
                        // after the switch then ends the loop with scramble still false.
                        if ((seed % (ulong)jdnilx.uuqnfg(183)) >= (ulong)jdnilx.uuqnfg(28))
                        {
                            break;
                        }

                        state = 25;
                        continue;
                    case 47:
                        // Leaving here ends the loop the same way, but with scramble set to true.
                        scramble = true;
                        break;
                    // An unmatched value restarts from the start value, so the next pass
                    // dispatches the same first case again.
                    default:
                        state = jdnilx.uuqnfg(66);
                        continue;
                }

                break;
            }

            if (scramble)
            {
                // The XOR can lift seed above the earlier modulus, so the remainder, the formatted
                // message and any forward below all use the scrambled value.
                seed = seed ^ (ulong)jdnilx.uuqnfg(184);
            }

            // Only case 50 reads remainder, to build hash; it is computed even on paths that never
            // reach that case.
            ulong remainder = seed % (ulong)jdnilx.uuqnfg(20);
            int step = jdnilx.uuqnfg(480);
            while (true)
            {
                // The second dispatcher has its own mask, uuqnfg(49), and there is no break after
                // this switch, so only a return leaves the loop.
                step ^= jdnilx.uuqnfg(49);
                switch (step)
                {
                    case 46:
                        // Writes seed into a looked-up format string; a forward afterwards does
                        // not keep it, because jdniac.qbblyl sets message to null as its first
                        // step.
                        message = string.Format(jdnilw.uuqnfd(12062), seed);
                        // Assigning 0 makes the next dispatched value equal to the mask itself,
                        // since 0 ^ m = m.
                        step = 0;
                        continue;
                    case 47:
                        message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1));
                        step = 28;
                        continue;
                    case 48:
                        step = 31;
                        continue;
                    case 49:
                        // Counts the characters of hash's decimal text joined to a looked-up
                        // suffix: for hash -123 and a two-character suffix that is 4 + 2 = 6. An
                        // int prints as 1 to 11 characters, so the outcome shifts with the sign
                        // and size of hash.
                        if (string.Concat(hash.ToString(), jdnilw.uuqnfd(12047)).ToArray().Count() >= jdnilx.uuqnfg(6))
                        {
                            return jdniac.qbblyl(seed, key, context, out message);
                        }

                        step = 1;
                        continue;
                    case 50:
                        // Formats remainder with a looked-up format string and takes
                        // string.GetHashCode; that value is not guaranteed to be the same across
                        // processes or runtimes, so the length test can go either way for one
                        // seed.
                        hash = remainder.ToString(jdnilw.uuqnfd(12038)).GetHashCode();
                        step = jdnilx.uuqnfg(486);
                        continue;
                    case 51:
                        // The direct result of the method: true exactly when uuqnfg(0) returns a
                        // non-zero value.
                        return jdnilx.uuqnfg(0) != 0;
                    default:
                        step = jdnilx.uuqnfg(480);
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// Second link; same layout as jdniab's method but with its own lookup indexes, and it forwards
    /// to jdniad.shjmas.
    /// </summary>
    internal static class jdniac
    {
        /// <summary>
        /// Receives key and context unchanged; seed may arrive scrambled from jdniab, and the
        /// reduction below brings it back under this link's modulus uuqnfg(185).
        /// </summary>
        internal static bool qbblyl(ulong seed, string key, jdnijy context, out string message)
        {
            message = null;
            int hash = default;
            seed = seed % (ulong)jdnilx.uuqnfg(185);
            bool scramble = false;
            // Start uuqnfg(6) is XORed with uuqnfg(65) before the first switch; only labels 50 to
            // 53 do work, and every other value restarts here.
            int state = jdnilx.uuqnfg(6);
            while (true)
            {
                state ^= jdnilx.uuqnfg(65);
                switch (state)
                {
                    case 50:
                        // seed is already below uuqnfg(185) at this point, so forwarding here
                        // needs uuqnfg(186) to be the smaller of the two.
                        if (seed >= (ulong)jdnilx.uuqnfg(186))
                        {
                            return jdniad.shjmas(seed, key, context, out message);
                        }

                        state = 5;
                        continue;
                    case 51:
                        state = 2;
                        continue;
                    case 52:
                        // The remainder modulo uuqnfg(187) is compared with uuqnfg(7): at or above
                        // it ends the loop unscrambled, below it keeps dispatching.
                        if ((seed % (ulong)jdnilx.uuqnfg(187)) >= (ulong)jdnilx.uuqnfg(7))
                        {
                            break;
                        }

                        state = jdnilx.uuqnfg(7);
                        continue;
                    case 53:
                        scramble = true;
                        break;
                    default:
                        state = jdnilx.uuqnfg(6);
                        continue;
                }

                break;
            }

            if (scramble)
            {
                // The scramble mask, uuqnfg(188), is a different index from the one jdniab uses.
                seed = seed ^ (ulong)jdnilx.uuqnfg(188);
            }

            ulong remainder = seed % (ulong)jdnilx.uuqnfg(189);
            // Starts from uuqnfg(127) with mask uuqnfg(64); cases 54 to 59 hold the same steps as
            // jdniab's second loop in a different textual order, and only the XOR results set the
            // order they run in.
            int step = jdnilx.uuqnfg(127);
            while (true)
            {
                step ^= jdnilx.uuqnfg(64);
                switch (step)
                {
                    case 54:
                        hash = remainder.ToString(jdnilw.uuqnfd(12079)).GetHashCode();
                        step = jdnilx.uuqnfg(11);
                        continue;
                    case 55:
                        message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1));
                        step = 21;
                        continue;
                    case 56:
                        // A forward from here passes the possibly scrambled seed, unlike the
                        // forward from the first loop.
                        if (string.Concat(hash.ToString(), jdnilw.uuqnfd(12077)).ToArray().Count() >= jdnilx.uuqnfg(6))
                        {
                            return jdniad.shjmas(seed, key, context, out message);
                        }

                        step = 20;
                        continue;
                    case 57:
                        step = 23;
                        continue;
                    case 58:
                        message = string.Format(jdnilw.uuqnfd(12248), seed);
                        step = 25;
                        continue;
                    case 59:
                        // True exactly when uuqnfg(0) is non-zero, as in every link of the chain.
                        return jdnilx.uuqnfg(0) != 0;
                    default:
                        step = jdnilx.uuqnfg(127);
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// Third link, forwarding to jdniae.jtbxyj; some of its state values come from jdniil.romidx
    /// and WorkBook.kcnbhf, and its first loop uses negative labels.
    /// </summary>
    internal static class jdniad
    {
        internal static bool shjmas(ulong seed, string key, jdnijy context, out string message)
        {
            message = null;
            int hash = default;
            seed = seed % (ulong)jdnilx.uuqnfg(190);
            bool scramble = false;
            // The labels -54 to -51 need the XOR of this start with uuqnfg(24) to be negative,
            // which happens only when exactly one of the two operands is negative.
            int state = IronXL.WorkBook.kcnbhf(39);
            while (true)
            {
                state ^= jdnilx.uuqnfg(24);
                switch (state)
                {
                    case -54:
                        // This remainder test comes first in the text, but the XOR result alone
                        // decides which case runs first.
                        if ((seed % (ulong)jdnilx.uuqnfg(15)) >= (ulong)jdnilx.uuqnfg(12))
                        {
                            break;
                        }

                        state = -3;
                        continue;
                    case -53:
                        state = jdniil.romidx(29);
                        continue;
                    case -52:
                        // Forwards once seed, already reduced by uuqnfg(190), reaches uuqnfg(191).
                        if (seed >= (ulong)jdnilx.uuqnfg(191))
                        {
                            return jdniae.jtbxyj(seed, key, context, out message);
                        }

                        // Assigning -6 makes the next pass test -6 ^ uuqnfg(24).
                        state = -6;
                        continue;
                    case -51:
                        scramble = true;
                        break;
                    default:
                        state = IronXL.WorkBook.kcnbhf(39);
                        continue;
                }

                break;
            }

            if (scramble)
            {
                // XORs with uuqnfg(192) when the flag is set; the forward test has already been
                // passed by then, so this affects only the second loop.
                seed = seed ^ (ulong)jdnilx.uuqnfg(192);
            }

            // The remainder modulus here is uuqnfg(40), so hash depends on seed only through this
            // one remainder.
            ulong remainder = seed % (ulong)jdnilx.uuqnfg(40);
            int step = jdnilx.uuqnfg(127);
            while (true)
            {
                // Mask uuqnfg(1080) with start uuqnfg(127); this loop's labels, 43 to 48, are
                // positive even though the first loop's are negative.
                step ^= jdnilx.uuqnfg(1080);
                switch (step)
                {
                    case 43:
                        message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1));
                        step = 5;
                        continue;
                    case 44:
                        step = 25;
                        continue;
                    case 45:
                        hash = remainder.ToString(jdnilw.uuqnfd(12278)).GetHashCode();
                        step = 27;
                        continue;
                    case 46:
                        // Forwarding from here hands jdniae.jtbxyj the seed after any scramble.
                        if (string.Concat(hash.ToString(), jdnilw.uuqnfd(12276)).ToArray().Count() >= jdnilx.uuqnfg(6))
                        {
                            return jdniae.jtbxyj(seed, key, context, out message);
                        }

                        step = jdnilx.uuqnfg(66);
                        continue;
                    case 47:
                        message = string.Format(jdnilw.uuqnfd(12271), seed);
                        step = 30;
                        continue;
                    case 48:
                        // Returns true exactly when uuqnfg(0) is non-zero.
                        return jdnilx.uuqnfg(0) != 0;
                    default:
                        step = jdnilx.uuqnfg(127);
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// Fourth link; forwards to jdniaf.cwoftb from either loop.
    /// </summary>
    internal static class jdniae
    {
        internal static bool jtbxyj(ulong seed, string key, jdnijy context, out string message)
        {
            message = null;
            int hash = default;
            seed = seed % (ulong)jdnilx.uuqnfg(193);
            bool scramble = false;
            // Start uuqnfg(1) and mask uuqnfg(516) give the first dispatched value; labels 43 to
            // 46 are the cases that act.
            int state = jdnilx.uuqnfg(1);
            while (true)
            {
                state ^= jdnilx.uuqnfg(516);
                switch (state)
                {
                    case 43:
                        if ((seed % (ulong)jdnilx.uuqnfg(195)) >= (ulong)jdnilx.uuqnfg(28))
                        {
                            break;
                        }

                        state = jdnilx.uuqnfg(5);
                        continue;
                    case 44:
                        // Assigning 0 makes the next dispatched value uuqnfg(516) itself.
                        state = 0;
                        continue;
                    case 45:
                        // The threshold here, uuqnfg(194), is compared with seed after reduction
                        // by uuqnfg(193).
                        if (seed >= (ulong)jdnilx.uuqnfg(194))
                        {
                            return jdniaf.cwoftb(seed, key, context, out message);
                        }

                        state = 7;
                        continue;
                    case 46:
                        scramble = true;
                        break;
                    default:
                        state = jdnilx.uuqnfg(1);
                        continue;
                }

                break;
            }

            if (scramble)
            {
                // Scramble mask uuqnfg(196) applies only when case 46 set the flag.
                seed = seed ^ (ulong)jdnilx.uuqnfg(196);
            }

            // Modulus uuqnfg(197) sets the range of remainder and so of the text that is hashed.
            ulong remainder = seed % (ulong)jdnilx.uuqnfg(197);
            int step = jdnilx.uuqnfg(28);
            while (true)
            {
                step ^= jdnilx.uuqnfg(65);
                switch (step)
                {
                    case 55:
                        message = string.Format(jdnilw.uuqnfd(12165), seed);
                        step = 11;
                        continue;
                    case 56:
                        step = jdnilx.uuqnfg(46);
                        continue;
                    case 57:
                        // The hash is taken from remainder formatted with a looked-up string, not
                        // from seed itself.
                        hash = remainder.ToString(jdnilw.uuqnfd(12213)).GetHashCode();
                        step = 10;
                        continue;
                    case 58:
                        message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1));
                        step = 13;
                        continue;
                    case 59:
                        // At or above uuqnfg(6) characters the call goes on to jdniaf.cwoftb;
                        // below it the loop keeps dispatching.
                        if (string.Concat(hash.ToString(), jdnilw.uuqnfd(12203)).ToArray().Count() >= jdnilx.uuqnfg(6))
                        {
                            return jdniaf.cwoftb(seed, key, context, out message);
                        }

                        step = 6;
                        continue;
                    case 60:
                        // Returns true exactly when uuqnfg(0) is non-zero.
                        return jdnilx.uuqnfg(0) != 0;
                    default:
                        step = jdnilx.uuqnfg(28);
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// Fifth link; forwards to jdniag.guedne, and its second loop takes its start from
    /// jdniid.rhbhtj and one target from LicensingException.kfUBLFPaRFGw.
    /// </summary>
    internal static class jdniaf
    {
        internal static bool cwoftb(ulong seed, string key, jdnijy context, out string message)
        {
            message = null;
            int hash = default;
            // Reduces the incoming seed by uuqnfg(198), however it was changed upstream.
            seed = seed % (ulong)jdnilx.uuqnfg(198);
            bool scramble = false;
            int state = jdnilx.uuqnfg(1);
            while (true)
            {
                state ^= jdnilx.uuqnfg(64);
                switch (state)
                {
                    case 47:
                        if (seed >= (ulong)jdnilx.uuqnfg(199))
                        {
                            return jdniag.guedne(seed, key, context, out message);
                        }

                        // The target here is a looked-up value, uuqnfg(655), so the next case is
                        // uuqnfg(655) ^ uuqnfg(64).
                        state = jdnilx.uuqnfg(655);
                        continue;
                    case 48:
                        state = 30;
                        continue;
                    case 49:
                        // Compares the remainder modulo uuqnfg(200) with uuqnfg(5); at or above it
                        // the loop ends unscrambled.
                        if ((seed % (ulong)jdnilx.uuqnfg(200)) >= (ulong)jdnilx.uuqnfg(5))
                        {
                            break;
                        }

                        state = 28;
                        continue;
                    case 50:
                        scramble = true;
                        break;
                    default:
                        state = jdnilx.uuqnfg(1);
                        continue;
                }

                break;
            }

            if (scramble)
            {
                // uuqnfg(201) is also jdniah's scramble mask, so these two links XOR seed with the
                // same value.
                seed = seed ^ (ulong)jdnilx.uuqnfg(201);
            }

            ulong remainder = seed % (ulong)jdnilx.uuqnfg(202);
            // Labels -43 to -38 mean rhbhtj(15) ^ uuqnfg(516) must be negative to hit any of them
            // on the first pass.
            int step = jdniid.rhbhtj(15);
            while (true)
            {
                step ^= jdnilx.uuqnfg(516);
                switch (step)
                {
                    case -43:
                        step = -7;
                        continue;
                    case -42:
                        // A forward from here passes the possibly scrambled seed on to
                        // jdniag.guedne.
                        if (string.Concat(hash.ToString(), jdnilw.uuqnfd(11849)).ToArray().Count() >= jdnilx.uuqnfg(6))
                        {
                            return jdniag.guedne(seed, key, context, out message);
                        }

                        step = -11;
                        continue;
                    case -41:
                        message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1));
                        step = IronSoftware.Exceptions.LicensingException.kfUBLFPaRFGw(40);
                        continue;
                    case -40:
                        // hash comes from remainder modulo uuqnfg(202), formatted with a looked-up
                        // string.
                        hash = remainder.ToString(jdnilw.uuqnfd(11840)).GetHashCode();
                        step = -6;
                        continue;
                    case -39:
                        message = string.Format(jdnilw.uuqnfd(11846), seed);
                        step = -5;
                        continue;
                    case -38:
                        // Returns true exactly when uuqnfg(0) is non-zero.
                        return jdnilx.uuqnfg(0) != 0;
                    default:
                        step = jdniid.rhbhtj(15);
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// Sixth link; forwards to jdniah.bvbfmk.
    /// </summary>
    internal static class jdniag
    {
        internal static bool guedne(ulong seed, string key, jdnijy context, out string message)
        {
            message = null;
            int hash = default;
            seed = seed % (ulong)jdnilx.uuqnfg(203);
            bool scramble = false;
            // Start romidx(18) with mask uuqnfg(63); labels -53 to -50 need the result to be
            // negative.
            int state = jdniil.romidx(18);
            while (true)
            {
                state ^= jdnilx.uuqnfg(63);
                switch (state)
                {
                    case -53:
                        // Forwards once the reduced seed reaches uuqnfg(204).
                        if (seed >= (ulong)jdnilx.uuqnfg(204))
                        {
                            return jdniah.bvbfmk(seed, key, context, out message);
                        }

                        // This target comes from kfUBLFPaRFGw(48); the next pass tests it XORed
                        // with uuqnfg(63).
                        state = IronSoftware.Exceptions.LicensingException.kfUBLFPaRFGw(48);
                        continue;
                    case -52:
                        // Remainder modulo uuqnfg(205) against uuqnfg(41); at or above it ends the
                        // loop with scramble false.
                        if ((seed % (ulong)jdnilx.uuqnfg(205)) >= (ulong)jdnilx.uuqnfg(41))
                        {
                            break;
                        }

                        state = -29;
                        continue;
                    case -51:
                        state = -32;
                        continue;
                    case -50:
                        scramble = true;
                        break;
                    default:
                        state = jdniil.romidx(18);
                        continue;
                }

                break;
            }

            if (scramble)
            {
                // Scrambles with uuqnfg(206) only when case -50 ran.
                seed = seed ^ (ulong)jdnilx.uuqnfg(206);
            }

            ulong remainder = seed % (ulong)jdnilx.uuqnfg(207);
            // The second loop starts from romidx(28) and masks with uuqnfg(65); its labels -53 to
            // -48 are negative as well.
            int step = jdniil.romidx(28);
            while (true)
            {
                step ^= jdnilx.uuqnfg(65);
                switch (step)
                {
                    case -53:
                        message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1));
                        step = IronSoftware.Exceptions.LicensingException.kfUBLFPaRFGw(48);
                        continue;
                    case -52:
                        message = string.Format(jdnilw.uuqnfd(11805), seed);
                        step = -6;
                        continue;
                    case -51:
                        step = -4;
                        continue;
                    case -50:
                        // hash depends on seed only through the remainder modulo uuqnfg(207).
                        hash = remainder.ToString(jdnilw.uuqnfd(11778)).GetHashCode();
                        step = -2;
                        continue;
                    case -49:
                        // Forwards to jdniah.bvbfmk when the concatenated text reaches uuqnfg(6)
                        // characters.
                        if (string.Concat(hash.ToString(), jdnilw.uuqnfd(11776)).ToArray().Count() >= jdnilx.uuqnfg(6))
                        {
                            return jdniah.bvbfmk(seed, key, context, out message);
                        }

                        step = -3;
                        continue;
                    case -48:
                        // Returns true exactly when uuqnfg(0) is non-zero.
                        return jdnilx.uuqnfg(0) != 0;
                    default:
                        step = jdniil.romidx(28);
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// Seventh link; forwards to jdniai.ldlcgs.
    /// </summary>
    internal static class jdniah
    {
        internal static bool bvbfmk(ulong seed, string key, jdnijy context, out string message)
        {
            message = null;
            int hash = default;
            seed = seed % (ulong)jdnilx.uuqnfg(208);
            bool scramble = false;
            // Uses the same start as jdniag, romidx(18), but the mask uuqnfg(525) is a different
            // index from jdniag's uuqnfg(63), so the first case differs unless the two masks are
            // equal.
            int state = jdniil.romidx(18);
            while (true)
            {
                state ^= jdnilx.uuqnfg(525);
                switch (state)
                {
                    case -49:
                        state = -7;
                        continue;
                    case -48:
                        // seed has been reduced by uuqnfg(208); this forward needs it to reach
                        // uuqnfg(209).
                        if (seed >= (ulong)jdnilx.uuqnfg(209))
                        {
                            return jdniai.ldlcgs(seed, key, context, out message);
                        }

                        // The target here comes from jdnhxo.svgxts(44).
                        state = jdnhxo.svgxts(44);
                        continue;
                    case -47:
                        // Compares the remainder modulo uuqnfg(210) with uuqnfg(12).
                        if ((seed % (ulong)jdnilx.uuqnfg(210)) >= (ulong)jdnilx.uuqnfg(12))
                        {
                            break;
                        }

                        state = -28;
                        continue;
                    case -46:
                        scramble = true;
                        break;
                    default:
                        state = jdniil.romidx(18);
                        continue;
                }

                break;
            }

            if (scramble)
            {
                // Same mask index, uuqnfg(201), as jdniaf's scramble step.
                seed = seed ^ (ulong)jdnilx.uuqnfg(201);
            }

            ulong remainder = seed % (ulong)jdnilx.uuqnfg(211);
            // The step starts from kfUBLFPaRFGw(47) with mask uuqnfg(24), the same mask jdniad's
            // first loop uses.
            int step = IronSoftware.Exceptions.LicensingException.kfUBLFPaRFGw(47);
            while (true)
            {
                step ^= jdnilx.uuqnfg(24);
                switch (step)
                {
                    case -48:
                        // A forward from here gives jdniai.ldlcgs the seed after any scramble.
                        if (string.Concat(hash.ToString(), jdnilw.uuqnfd(11809)).ToArray().Count() >= jdnilx.uuqnfg(6))
                        {
                            return jdniai.ldlcgs(seed, key, context, out message);
                        }

                        step = IronSoftware.Exceptions.LicensingException.kfUBLFPaRFGw(48);
                        continue;
                    case -47:
                        message = string.Format(jdnilw.uuqnfd(11993), seed);
                        step = -29;
                        continue;
                    case -46:
                        // hash depends on seed only through the remainder modulo uuqnfg(211).
                        hash = remainder.ToString(jdnilw.uuqnfd(11982)).GetHashCode();
                        step = -32;
                        continue;
                    case -45:
                        message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1));
                        step = -27;
                        continue;
                    case -44:
                        step = -28;
                        continue;
                    case -43:
                        // Returns true exactly when uuqnfg(0) is non-zero.
                        return jdnilx.uuqnfg(0) != 0;
                    default:
                        step = IronSoftware.Exceptions.LicensingException.kfUBLFPaRFGw(47);
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// Eighth link; forwards to jdniaj.jhggmy.
    /// </summary>
    internal static class jdniai
    {
        internal static bool ldlcgs(ulong seed, string key, jdnijy context, out string message)
        {
            message = null;
            int hash = default;
            seed = seed % (ulong)jdnilx.uuqnfg(212);
            bool scramble = false;
            // Start uuqnfg(8) with mask uuqnfg(1080); labels 47 to 50 are the cases that act.
            int state = jdnilx.uuqnfg(8);
            while (true)
            {
                state ^= jdnilx.uuqnfg(1080);
                switch (state)
                {
                    case 47:
                        state = 26;
                        continue;
                    case 48:
                        // Forwards once seed, reduced by uuqnfg(212), reaches uuqnfg(213).
                        if (seed >= (ulong)jdnilx.uuqnfg(213))
                        {
                            return jdniaj.jhggmy(seed, key, context, out message);
                        }

                        state = jdnilx.uuqnfg(7);
                        continue;
                    case 49:
                        // The remainder modulo uuqnfg(214) at or above uuqnfg(20) ends the loop
                        // without scrambling.
                        if ((seed % (ulong)jdnilx.uuqnfg(214)) >= (ulong)jdnilx.uuqnfg(20))
                        {
                            break;
                        }

                        state = 7;
                        continue;
                    case 50:
                        scramble = true;
                        break;
                    default:
                        state = jdnilx.uuqnfg(8);
                        continue;
                }

                break;
            }

            if (scramble)
            {
                // XORs with uuqnfg(215) when case 50 set the flag.
                seed = seed ^ (ulong)jdnilx.uuqnfg(215);
            }

            ulong remainder = seed % (ulong)jdnilx.uuqnfg(216);
            int step = jdnilx.uuqnfg(6);
            while (true)
            {
                // Mask uuqnfg(24) on a start of uuqnfg(6); labels 48 to 53 hold the second loop's
                // steps.
                step ^= jdnilx.uuqnfg(24);
                switch (step)
                {
                    case 48:
                        message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1));
                        step = 5;
                        continue;
                    case 49:
                        message = string.Format(jdnilw.uuqnfd(12232), seed);
                        // Assigning 0 makes the next dispatched value uuqnfg(24) itself.
                        step = 0;
                        continue;
                    case 50:
                        step = 2;
                        continue;
                    case 51:
                        hash = remainder.ToString(jdnilw.uuqnfd(12281)).GetHashCode();
                        step = 4;
                        continue;
                    case 52:
                        // At or above uuqnfg(6) characters the call moves on to jdniaj.jhggmy.
                        if (string.Concat(hash.ToString(), jdnilw.uuqnfd(12287)).ToArray().Count() >= jdnilx.uuqnfg(6))
                        {
                            return jdniaj.jhggmy(seed, key, context, out message);
                        }

                        step = 1;
                        continue;
                    case 53:
                        // Returns true exactly when uuqnfg(0) is non-zero.
                        return jdnilx.uuqnfg(0) != 0;
                    default:
                        step = jdnilx.uuqnfg(6);
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// Ninth link; forwards to jdniak.hjpbsk, and its first loop takes its start from
    /// jdnhxo.svgxts.
    /// </summary>
    internal static class jdniaj
    {
        internal static bool jhggmy(ulong seed, string key, jdnijy context, out string message)
        {
            message = null;
            int hash = default;
            seed = seed % (ulong)jdnilx.uuqnfg(217);
            bool scramble = false;
            // Labels -45 to -42 need svgxts(44) ^ uuqnfg(1016) to be negative, so exactly one
            // operand must be negative.
            int state = jdnhxo.svgxts(44);
            while (true)
            {
                state ^= jdnilx.uuqnfg(1016);
                switch (state)
                {
                    case -45:
                        state = -31;
                        continue;
                    case -44:
                        // Compares the remainder modulo uuqnfg(219) with uuqnfg(7).
                        if ((seed % (ulong)jdnilx.uuqnfg(219)) >= (ulong)jdnilx.uuqnfg(7))
                        {
                            break;
                        }

                        state = jdnhxo.svgxts(50);
                        continue;
                    case -43:
                        // seed is below uuqnfg(217) here, so forwarding needs uuqnfg(218) to be
                        // the smaller.
                        if (seed >= (ulong)jdnilx.uuqnfg(218))
                        {
                            return jdniak.hjpbsk(seed, key, context, out message);
                        }

                        state = -26;
                        continue;
                    case -42:
                        scramble = true;
                        break;
                    default:
                        state = jdnhxo.svgxts(44);
                        continue;
                }

                break;
            }

            if (scramble)
            {
                // Scramble mask uuqnfg(220).
                seed = seed ^ (ulong)jdnilx.uuqnfg(220);
            }

            ulong remainder = seed % (ulong)jdnilx.uuqnfg(221);
            // Second loop starts from uuqnfg(1061) with mask uuqnfg(25); labels 43 to 48 are
            // positive.
            int step = jdnilx.uuqnfg(1061);
            while (true)
            {
                step ^= jdnilx.uuqnfg(25);
                switch (step)
                {
                    case 43:
                        message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1));
                        step = jdnilx.uuqnfg(6);
                        continue;
                    case 44:
                        // A forward from here passes the possibly scrambled seed to jdniak.hjpbsk.
                        if (string.Concat(hash.ToString(), jdnilw.uuqnfd(12191)).ToArray().Count() >= jdnilx.uuqnfg(6))
                        {
                            return jdniak.hjpbsk(seed, key, context, out message);
                        }

                        step = 29;
                        continue;
                    case 45:
                        step = 30;
                        continue;
                    case 46:
                        message = string.Format(jdnilw.uuqnfd(12182), seed);
                        step = 24;
                        continue;
                    case 47:
                        // hash uses the remainder modulo uuqnfg(221).
                        hash = remainder.ToString(jdnilw.uuqnfd(12167)).GetHashCode();
                        step = 31;
                        continue;
                    case 48:
                        // Returns true exactly when uuqnfg(0) is non-zero.
                        return jdnilx.uuqnfg(0) != 0;
                    default:
                        step = jdnilx.uuqnfg(1061);
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// Tenth link; forwards to jdnial.opibvt.
    /// </summary>
    internal static class jdniak
    {
        internal static bool hjpbsk(ulong seed, string key, jdnijy context, out string message)
        {
            message = null;
            int hash = default;
            seed = seed % (ulong)jdnilx.uuqnfg(222);
            bool scramble = false;
            int state = jdnilx.uuqnfg(1);
            while (true)
            {
                // Start uuqnfg(1) with mask uuqnfg(800); labels 52 to 55 are the cases that act.
                state ^= jdnilx.uuqnfg(800);
                switch (state)
                {
                    case 52:
                        // Assigning 0 makes the next dispatched value uuqnfg(800) itself.
                        state = 0;
                        continue;
                    case 53:
                        // Forwards once seed, reduced by uuqnfg(222), reaches uuqnfg(223).
                        if (seed >= (ulong)jdnilx.uuqnfg(223))
                        {
                            return jdnial.opibvt(seed, key, context, out message);
                        }

                        state = 2;
                        continue;
                    case 54:
                        // Remainder modulo uuqnfg(224) against uuqnfg(28); at or above it ends the
                        // loop unscrambled.
                        if ((seed % (ulong)jdnilx.uuqnfg(224)) >= (ulong)jdnilx.uuqnfg(28))
                        {
                            break;
                        }

                        state = 3;
                        continue;
                    case 55:
                        scramble = true;
                        break;
                    default:
                        state = jdnilx.uuqnfg(1);
                        continue;
                }

                break;
            }

            if (scramble)
            {
                seed = seed ^ (ulong)jdnilx.uuqnfg(225);
            }

            ulong remainder = seed % (ulong)jdnilx.uuqnfg(226);
            // The second loop also starts from uuqnfg(1) but masks with uuqnfg(25), so its first
            // case can differ from the first loop's.
            int step = jdnilx.uuqnfg(1);
            while (true)
            {
                step ^= jdnilx.uuqnfg(25);
                switch (step)
                {
                    case 47:
                        // At or above uuqnfg(6) characters the call moves on to jdnial.opibvt.
                        if (string.Concat(hash.ToString(), jdnilw.uuqnfd(12195)).ToArray().Count() >= jdnilx.uuqnfg(6))
                        {
                            return jdnial.opibvt(seed, key, context, out message);
                        }

                        step = 2;
                        continue;
                    case 48:
                        step = 3;
                        continue;
                    case 49:
                        message = string.Format(jdnilw.uuqnfd(11866), seed);
                        step = 0;
                        continue;
                    case 50:
                        // hash uses the remainder modulo uuqnfg(226).
                        hash = remainder.ToString(jdnilw.uuqnfd(11851)).GetHashCode();
                        step = 28;
                        continue;
                    case 51:
                        message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1));
                        step = jdnilx.uuqnfg(12);
                        continue;
                    case 52:
                        // Returns true exactly when uuqnfg(0) is non-zero.
                        return jdnilx.uuqnfg(0) != 0;
                    default:
                        step = jdnilx.uuqnfg(1);
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// Eleventh link; forwards to jdniam.padwnf.
    /// </summary>
    internal static class jdnial
    {
        internal static bool opibvt(ulong seed, string key, jdnijy context, out string message)
        {
            message = null;
            int hash = default;
            seed = seed % (ulong)jdnilx.uuqnfg(227);
            bool scramble = false;
            // Start uuqnfg(58) with mask uuqnfg(63); labels 54 to 57 are the cases that act.
            int state = jdnilx.uuqnfg(58);
            while (true)
            {
                state ^= jdnilx.uuqnfg(63);
                switch (state)
                {
                    case 54:
                        // Remainder modulo uuqnfg(229) against uuqnfg(20).
                        if ((seed % (ulong)jdnilx.uuqnfg(229)) >= (ulong)jdnilx.uuqnfg(20))
                        {
                            break;
                        }

                        state = 20;
                        continue;
                    case 55:
                        state = 26;
                        continue;
                    case 56:
                        // seed is below uuqnfg(227) here, so forwarding needs uuqnfg(228) to be
                        // the smaller.
                        if (seed >= (ulong)jdnilx.uuqnfg(228))
                        {
                            return jdniam.padwnf(seed, key, context, out message);
                        }

                        state = jdnilx.uuqnfg(498);
                        continue;
                    case 57:
                        scramble = true;
                        break;
                    default:
                        state = jdnilx.uuqnfg(58);
                        continue;
                }

                break;
            }

            if (scramble)
            {
                // Scramble mask uuqnfg(230).
                seed = seed ^ (ulong)jdnilx.uuqnfg(230);
            }

            ulong remainder = seed % (ulong)jdnilx.uuqnfg(231);
            // The second loop uses the same mask as the first, uuqnfg(63), on a start of
            // uuqnfg(6).
            int step = jdnilx.uuqnfg(6);
            while (true)
            {
                step ^= jdnilx.uuqnfg(63);
                switch (step)
                {
                    case 43:
                        message = string.Format(jdnilw.uuqnfd(11895), seed);
                        // Assigning 0 makes the next dispatched value uuqnfg(63) itself.
                        step = 0;
                        continue;
                    case 44:
                        step = 1;
                        continue;
                    case 45:
                        message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1));
                        step = 29;
                        continue;
                    case 46:
                        hash = remainder.ToString(jdnilw.uuqnfd(11876)).GetHashCode();
                        step = 2;
                        continue;
                    case 47:
                        // A forward from here passes the possibly scrambled seed to jdniam.padwnf.
                        if (string.Concat(hash.ToString(), jdnilw.uuqnfd(11802)).ToArray().Count() >= jdnilx.uuqnfg(6))
                        {
                            return jdniam.padwnf(seed, key, context, out message);
                        }

                        step = 6;
                        continue;
                    case 48:
                        // Returns true exactly when uuqnfg(0) is non-zero.
                        return jdnilx.uuqnfg(0) != 0;
                    default:
                        step = jdnilx.uuqnfg(6);
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// Twelfth link in this file; forwards to jdnian.fkyaig, and most of its state values come from
    /// jdniid.rhbhtj.
    /// </summary>
    internal static class jdniam
    {
        internal static bool padwnf(ulong seed, string key, jdnijy context, out string message)
        {
            message = null;
            int hash = default;
            seed = seed % (ulong)jdnilx.uuqnfg(232);
            bool scramble = false;
            // Labels -56 to -53 need rhbhtj(16) ^ uuqnfg(931) to be negative to be hit on the
            // first pass.
            int state = jdniid.rhbhtj(16);
            while (true)
            {
                state ^= jdnilx.uuqnfg(931);
                switch (state)
                {
                    case -56:
                        state = -13;
                        continue;
                    case -55:
                        // Forwards once seed, reduced by uuqnfg(232), reaches uuqnfg(233).
                        if (seed >= (ulong)jdnilx.uuqnfg(233))
                        {
                            return jdnian.fkyaig(seed, key, context, out message);
                        }

                        state = -15;
                        continue;
                    case -54:
                        // Remainder modulo uuqnfg(234) at or above uuqnfg(20) ends the loop with
                        // scramble false.
                        if ((seed % (ulong)jdnilx.uuqnfg(234)) >= (ulong)jdnilx.uuqnfg(20))
                        {
                            break;
                        }

                        state = jdniid.rhbhtj(17);
                        continue;
                    case -53:
                        scramble = true;
                        break;
                    default:
                        state = jdniid.rhbhtj(16);
                        continue;
                }

                break;
            }

            if (scramble)
            {
                // XORs with uuqnfg(235) when case -53 set the flag.
                seed = seed ^ (ulong)jdnilx.uuqnfg(235);
            }

            ulong remainder = seed % (ulong)jdnilx.uuqnfg(236);
            // The second loop starts from rhbhtj(14) with mask uuqnfg(525); its labels -43 to -38
            // are negative too.
            int step = jdniid.rhbhtj(14);
            while (true)
            {
                step ^= jdnilx.uuqnfg(525);
                switch (step)
                {
                    case -43:
                        // hash uses the remainder modulo uuqnfg(236), formatted with a looked-up
                        // string.
                        hash = remainder.ToString(jdnilw.uuqnfd(11835)).GetHashCode();
                        step = -32;
                        continue;
                    case -42:
                        // At or above uuqnfg(6) characters the call moves on to jdnian.fkyaig with
                        // the current seed.
                        if (string.Concat(hash.ToString(), jdnilw.uuqnfd(11833)).ToArray().Count() >= jdnilx.uuqnfg(6))
                        {
                            return jdnian.fkyaig(seed, key, context, out message);
                        }

                        step = -31;
                        continue;
                    case -41:
                        message = string.Format(jdnilw.uuqnfd(11824), seed);
                        step = -18;
                        continue;
                    case -40:
                        message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1));
                        step = jdnhxo.svgxts(51);
                        continue;
                    case -39:
                        step = -17;
                        continue;
                    case -38:
                        // Returns true exactly when uuqnfg(0) is non-zero.
                        return jdnilx.uuqnfg(0) != 0;
                    default:
                        step = jdniid.rhbhtj(14);
                        continue;
                }
            }
        }
    }
}
