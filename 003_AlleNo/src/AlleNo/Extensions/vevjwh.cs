/*
 * Runs a chain of static checks over a numeric seed, a key string and a context object. The bool
 * path starts in fbusaw.fmplqk, which calls fbusax.efqirp with a fixed seed and turns any
 * exception raised inside it into a LicensingException. Each link reduces the seed by a modulus,
 * may XOR it, and may run a looping switch dispatcher that can return a result early; otherwise it
 * passes the reduced seed, key and context to the next link, and the last link calls
 * fbusbk.ggtgcg. A separate void path, fbusau.ilonwu, runs a similar dispatcher and then may call
 * fbusav.wlrrdt, which adds the current millisecond and calls fbusgg.knljex unless its static flag
 * is set. Most moduli, masks and format strings come from calls such as fbusjz.bbmefm and
 * fbusjy.bbmefj, so those values decide which branches run.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Entry of the void path. It reduces the seed, uses a dispatcher to decide whether a second
    /// stage runs, and then passes seed, key and context to fbusav.wlrrdt, unless that second stage
    /// returns first.
    /// </summary>
    internal static class fbusau
    {
        internal static void ilonwu(ulong seed, string key, fbusic context)
        {
            // Holds a string hash that is read only by the length check in the second dispatcher.
            // If that check runs before the hash is assigned, hash is still 0 and its text is "0",
            // one character long.
            int hash = 0;
            // The seed is reduced first so that every later comparison sees a value below this
            // modulus. A modulus of zero would throw DivideByZeroException here, before any
            // dispatch.
            seed %= (ulong)fbusjz.bbmefm(466);
            // Set only in case -109, when the reduced seed reaches a threshold. When it is set,
            // the second dispatcher and its possible early return are skipped, and control goes
            // straight to wlrrdt.
            bool skipCheck = false;
            // The state is XORed with a mask at the top of every pass. A stored value, here or in
            // any case, is not the label it will match; only the XORed value selects a case.
            int state = fbusjg.aneguo(81);
            while (true)
            {
                state ^= fbusjz.bbmefm(25);
                // Cases that assign state and continue go round for another XOR. Cases that break
                // leave the switch, and the break after it then leaves the loop. The default
                // reloads the starting state, so an unmatched value restarts the sequence.
                switch (state)
                {
                    case -110:
                        state = IronXL.RangeRow.jjcrjz(61);
                        continue;
                    case -109:
                        // This break leaves only the switch. The break that follows the switch
                        // then ends the loop with skipCheck true.
                        if (seed >= (ulong)fbusjz.bbmefm(467))
                        {
                            skipCheck = true;
                            break;
                        }
                        state = -5;
                        continue;
                    case -108:
                        // When the residue reaches the bound, this break ends the loop with
                        // skipCheck still false, so the second dispatcher runs. Otherwise the
                        // state moves on to -6.
                        if (seed % (ulong)fbusjz.bbmefm(468) >= (ulong)fbusjz.bbmefm(39))
                            break;
                        state = -6;
                        continue;
                    case -107:
                        // This alters seed itself, so both the remainder below and the value
                        // handed to wlrrdt use the XORed seed.
                        seed ^= (ulong)fbusjz.bbmefm(469);
                        break;
                    default:
                        state = fbusjg.aneguo(81);
                        continue;
                }
                break;
            }
            if (!skipCheck)
            {
                // The remainder is taken after any XOR in the first loop. The same input seed can
                // therefore give different remainders, depending on which case ended that loop.
                ulong remainder = seed % (ulong)fbusjz.bbmefm(470);
                int step = fbusiz.ppdfcp.qfdkqn(91);
                while (true)
                {
                    step ^= fbusjz.bbmefm(26);
                    switch (step)
                    {
                        case -108:
                            // Counts the characters of the hash text plus a suffix;
                            // ToArray().Count() equals the string length. For a hash of 0 and a
                            // 3-character suffix, the count is 4. Reaching the threshold ends the
                            // loop, and wlrrdt is then called.
                            if (string.Concat(hash.ToString(), fbusjy.bbmefj(26238))
                                    .ToArray().Count() >= fbusjz.bbmefm(6))
                                break;
                            step = fbusjg.aneguo(85);
                            continue;
                        case -107:
                            step = -31;
                            continue;
                        case -106:
                            // On .NET Core and later, string.GetHashCode is randomized per
                            // process. The hash, and the length check that reads it, can therefore
                            // differ between runs for the same remainder.
                            hash = remainder.ToString(fbusjy.bbmefj(26224)).GetHashCode();
                            step = -32;
                            continue;
                        case -105:
                            // Returning here ends ilonwu without calling wlrrdt. This is the only
                            // path in the method that skips that call.
                            return;
                        default:
                            step = fbusiz.ppdfcp.qfdkqn(91);
                            continue;
                    }
                    break;
                }
            }
            // Receives the reduced, and possibly XORed, seed rather than the caller's value, along
            // with the unchanged key and context.
            fbusav.wlrrdt(
                seed,
                key,
                context
            );
        }
    }

    /// <summary>
    /// Last step of the void path. While its static flag is true, calls here return before reaching
    /// fbusgg.knljex.
    /// </summary>
    internal static class fbusav
    {
        /// <summary>
        /// Static, so one value is shared by all callers in the process. It starts false, and this
        /// class assigns it only while it is still false.
        /// </summary>
        internal static bool
            svbntx;

        internal static void wlrrdt(ulong
            seed,
            string key,
            fbusic context)
        {
            // DateTime.Now.Millisecond is 0 to 999, so seed grows by at most 999. For example,
            // seed 40 at millisecond 250 becomes 290. The ulong addition wraps rather than
            // throwing, unless the build checks for overflow.
            seed += (ulong) DateTime.Now.Millisecond;
            // string.Concat treats a null key as empty, so composed is built even when no key is
            // given.
            var composed =
                string.Concat(seed.ToString(),
                    fbusjy.bbmefj(26139),
                    key,
                    fbusjy.bbmefj(26137));
            // The comparison runs only while the flag is false, so once it yields true the flag
            // stays true for later calls.
            if (svbntx == false)
                svbntx = composed == seed.ToString(fbusjy.bbmefj(26134));
            // When the flag is set, key and context are not passed on, and the method ends here.
            if (svbntx) {return;}
            fbusgg.knljex(
                key,
                context);
        }
    }

    /// <summary>
    /// Public entry of the bool path. Any exception thrown inside the try reaches the caller as a
    /// LicensingException instead.
    /// </summary>
    internal static class fbusaw
    {
        public static bool fmplqk(string key,
            fbusic context)
        {
            try
            {
                // The chain starts from a fixed seed returned by fbusjz.bbmefm, so key and context
                // are the only inputs that vary per call.
                ulong seed =
                    (ulong)fbusjz.bbmefm(471);
                return
                    fbusax.efqirp(
                        seed,
                        key,
                        context);
            }
            catch (Exception ex)
            {
                // The ?? guards against a null message before Trim. The caught exception itself is
                // not passed to this constructor, only its trimmed message.
                throw new LicensingException(
                    context,
                    (ex.Message ?? "")
                    .Trim());
            }
        }
    }

    /// <summary>
    /// First link of the bool chain. Like each later link, it reduces the seed and may run a
    /// dispatcher that can return early. Otherwise it passes the reduced seed to fbusay.lblumh.
    /// </summary>
    internal static class fbusax
    {
        internal static bool efqirp(ulong seed, string key, fbusic context)
        {
            // Stays null until the format step runs. Because string.Concat treats null as empty, a
            // length check reached first counts only the suffix.
            string text = null;
            // If this modulus is zero, the division throws, and fmplqk turns that into a
            // LicensingException.
            seed %= (ulong)fbusjz.bbmefm(472);
            // Converting both sides to decimal lets a ulong be compared with an int that may be
            // negative. If the threshold is zero or negative, no seed passes and the dispatcher is
            // skipped.
            if ((decimal)seed < new decimal(fbusjz.bbmefm(473)))
            {
                // When the seed's residue falls under the second bound, seed is XORed. That
                // changed value is what the remainder and every later link receive.
                if (seed % (ulong)fbusjz.bbmefm(474) < (ulong)fbusjz.bbmefm(18))
                    seed ^= (ulong)fbusjz.bbmefm(475);
                ulong remainder = seed % (ulong)fbusjz.bbmefm(476);
                int step = 0;
                int state = 0;
                // restart starts true, so the first pass loads the starting step and state. A
                // later state case can set it again to reload both.
                bool restart = true;
                while (true)
                {
                    if (restart)
                    {
                        step = fbusjz.bbmefm(484);
                        state = 6;
                        restart = false;
                    }
                    // This link uses the same mask, fbusjz.bbmefm(580), for state and for step.
                    state ^= fbusjz.bbmefm(580);
                    // Only the case that breaks lets the pass reach the step switch. The others
                    // change state, step or restart and then continue, which skips the step switch
                    // and the XORs after it.
                    switch (state)
                    {
                        case 113:
                            state = 3;
                            continue;
                        case 114:
                            break;
                        case 115:
                            restart = true;
                            continue;
                        case 116:
                            step ^= fbusjz.bbmefm(580);
                            state = fbusjz.bbmefm(0);
                            continue;
                        default:
                            state = fbusjz.bbmefm(0);
                            continue;
                    }
                    // Cases here break to reach the step XOR and the state reset below. The
                    // default sets state and continues, so step is left unchanged for the next
                    // pass.
                    switch (step)
                    {
                        case 108:
                            text = remainder.ToString(fbusjy.bbmefj(26169));
                            step = 28;
                            break;
                        case 109:
                            step = 31;
                            break;
                        case 110:
                            // A count at or above the threshold hands off to fbusay.lblumh with
                            // the current seed. For example, a 4-character text and a 2-character
                            // suffix give 6.
                            if (string.Concat(text, fbusjy.bbmefj(26175))
                                    .ToArray().Count() >= fbusjz.bbmefm(6))
                                return fbusay.lblumh(seed, key, context);
                            step = fbusjz.bbmefm(478);
                            break;
                        case 111:
                            // Returns whether fbusjz.bbmefm(0) is nonzero. This ends the whole
                            // chain at this link, without calling any later link.
                            return fbusjz.bbmefm(0) != 0;
                        default:
                            state = fbusjz.bbmefm(1);
                            continue;
                    }
                    // Each completed step pass XORs step again, so the next lookup uses a new
                    // label. State is reset to the value from fbusjz.bbmefm(0).
                    step ^= fbusjz.bbmefm(580);
                    state = fbusjz.bbmefm(0);
                }
            }
            // Reached when the seed is not below the threshold. No dispatcher runs, and the
            // reduced seed is passed on as it is.
            return fbusay.lblumh(seed, key, context);
        }
    }

    /// <summary>
    /// Second link, with the same shape as efqirp. Here state is XORed with fbusjz.bbmefm(1018),
    /// step with fbusjz.bbmefm(26), and the next link is fbusaz.avdmku.
    /// </summary>
    internal static class fbusay
    {
        internal static bool lblumh(ulong seed, string key, fbusic context)
        {
            string text = null;
            // Moduli apply one after another along the chain. For example, a seed reduced to 1000
            // by an earlier link and then reduced here by 7 becomes 6.
            seed %= (ulong)fbusjz.bbmefm(477);
            if ((decimal)seed < new decimal(fbusjz.bbmefm(45)))
            {
                if (seed % (ulong)fbusjz.bbmefm(478) < (ulong)fbusjz.bbmefm(479))
                    seed ^= (ulong)fbusjz.bbmefm(480);
                ulong remainder = seed % (ulong)fbusjz.bbmefm(481);
                int step = 0;
                int state = 0;
                bool restart = true;
                while (true)
                {
                    if (restart)
                    {
                        step = fbusjz.bbmefm(63);
                        // The starting state is a literal, while the starting step comes from
                        // fbusjz.bbmefm(63). Setting restart reloads both.
                        state = -26;
                        restart = false;
                    }
                    state ^= fbusjz.bbmefm(1018);
                    switch (state)
                    {
                        case -112:
                            state = -27;
                            continue;
                        case -111:
                            break;
                        case -110:
                            restart = true;
                            continue;
                        case -109:
                            // This state case changes step without running the step switch. A step
                            // can therefore be XORed more than once before it is dispatched.
                            step ^= fbusjz.bbmefm(26);
                            state = fbusjg.aneguo(88);
                            continue;
                        default:
                            state = fbusjg.aneguo(88);
                            continue;
                    }
                    switch (step)
                    {
                        case 110:
                            text = remainder.ToString(fbusjy.bbmefj(26326));
                            step = fbusjz.bbmefm(496);
                            break;
                        case 111:
                            // Hands off to fbusaz.avdmku when the formatted remainder plus suffix
                            // is long enough. Otherwise step becomes 5 and is XORed with the step
                            // mask before the next pass.
                            if (string.Concat(text, fbusjy.bbmefj(26324))
                                    .ToArray().Count() >= fbusjz.bbmefm(6))
                                return fbusaz.avdmku(seed, key, context);
                            step = 5;
                            break;
                        case 112:
                            step = 4;
                            break;
                        case 113:
                            return fbusjz.bbmefm(0) != 0;
                        default:
                            state = fbusiz.ppdfcp.qfdkqn(80);
                            continue;
                    }
                    step ^= fbusjz.bbmefm(26);
                    state = fbusjg.aneguo(88);
                }
            }
            return fbusaz.avdmku(seed, key, context);
        }
    }

    /// <summary>
    /// Third link. It XORs state with fbusjz.bbmefm(23) and step with fbusjz.bbmefm(833), takes its
    /// starting step from fbusht.brbipx(79), and hands off to fbusba.wofltu.
    /// </summary>
    internal static class fbusaz
    {
        internal static bool avdmku(ulong seed, string key, fbusic context)
        {
            string text = null;
            seed %= (ulong)fbusjz.bbmefm(482);
            if ((decimal)seed < new decimal(fbusjz.bbmefm(483)))
            {
                // The residue is taken modulo fbusjz.bbmefm(11). For example, with a modulus of
                // 10, a seed of 57 gives 7, which is then compared with fbusjz.bbmefm(484).
                if (seed % (ulong)fbusjz.bbmefm(11) < (ulong)fbusjz.bbmefm(484))
                    seed ^= (ulong)fbusjz.bbmefm(485);
                ulong remainder = seed % (ulong)fbusjz.bbmefm(486);
                int step = 0;
                int state = 0;
                bool restart = true;
                while (true)
                {
                    if (restart)
                    {
                        step = fbusht.brbipx(79);
                        state = 31;
                        restart = false;
                    }
                    state ^= fbusjz.bbmefm(23);
                    switch (state)
                    {
                        case 112:
                            // Setting restart discards the current step and state. The next pass
                            // reloads fbusht.brbipx(79) and 31 before the XOR.
                            restart = true;
                            continue;
                        case 113:
                            break;
                        case 114:
                            state = 30;
                            continue;
                        case 115:
                            step ^= fbusjz.bbmefm(833);
                            state = fbusjz.bbmefm(478);
                            continue;
                        default:
                            state = fbusjz.bbmefm(478);
                            continue;
                    }
                    switch (step)
                    {
                        case -116:
                            step = -6;
                            break;
                        case -115:
                            // text is assigned in case -114. If this check is dispatched before
                            // that case, it measures only the suffix.
                            if (string.Concat(text, fbusjy.bbmefj(26348))
                                    .ToArray().Count() >= fbusjz.bbmefm(6))
                                return fbusba.wofltu(seed, key, context);
                            step = fbusjg.aneguo(87);
                            break;
                        case -114:
                            text = remainder.ToString(fbusjy.bbmefj(26259));
                            step = -5;
                            break;
                        case -113:
                            return fbusjz.bbmefm(0) != 0;
                        default:
                            state = fbusjz.bbmefm(1059);
                            continue;
                    }
                    step ^= fbusjz.bbmefm(833);
                    state = fbusjz.bbmefm(478);
                }
            }
            return fbusba.wofltu(seed, key, context);
        }
    }

    /// <summary>
    /// Fourth link. It masks state with fbusjz.bbmefm(23) and step with fbusjz.bbmefm(881), starts
    /// state from fbusiz.ppdfcp.qfdkqn(91), and hands off to fbusbb.nqikal.
    /// </summary>
    internal static class fbusba
    {
        internal static bool wofltu(ulong seed, string key, fbusic context)
        {
            string text = null;
            seed %= (ulong)fbusjz.bbmefm(487);
            // The threshold here is fbusjz.bbmefm(23), the same call that supplies this link's
            // state mask.
            if ((decimal)seed < new decimal(fbusjz.bbmefm(23)))
            {
                if (seed % (ulong)fbusjz.bbmefm(338) < (ulong)fbusjz.bbmefm(488))
                    seed ^= (ulong)fbusjz.bbmefm(489);
                ulong remainder = seed % (ulong)fbusjz.bbmefm(490);
                int step = 0;
                int state = 0;
                bool restart = true;
                while (true)
                {
                    if (restart)
                    {
                        step = fbusht.brbipx(70);
                        state = fbusiz.ppdfcp.qfdkqn(91);
                        restart = false;
                    }
                    state ^= fbusjz.bbmefm(23);
                    switch (state)
                    {
                        case -117:
                            restart = true;
                            continue;
                        case -116:
                            break;
                        case -115:
                            state = -31;
                            continue;
                        case -114:
                            step ^= fbusjz.bbmefm(881);
                            state = fbusht.brbipx(82);
                            continue;
                        default:
                            state = fbusht.brbipx(82);
                            continue;
                    }
                    switch (step)
                    {
                        case -111:
                            step = fbusjg.aneguo(81);
                            break;
                        case -110:
                            text = remainder.ToString(fbusjy.bbmefj(26298));
                            step = -2;
                            break;
                        case -109:
                            if (string.Concat(text, fbusjy.bbmefj(26296))
                                    .ToArray().Count() >= fbusjz.bbmefm(6))
                                return fbusbb.nqikal(seed, key, context);
                            step = -7;
                            break;
                        case -108:
                            return fbusjz.bbmefm(0) != 0;
                        default:
                            // An unmatched step sends state to -25 and loops again without
                            // touching step.
                            state = -25;
                            continue;
                    }
                    step ^= fbusjz.bbmefm(881);
                    state = fbusht.brbipx(82);
                }
            }
            return fbusbb.nqikal(seed, key, context);
        }
    }

    /// <summary>
    /// Fifth link, passing on to fbusbc.vgtous. Its starting state comes from fbusip.jkfxen(114),
    /// and its step mask is fbusjz.bbmefm(987).
    /// </summary>
    internal static class fbusbb
    {
        internal static bool nqikal(ulong seed, string key, fbusic context)
        {
            string text = null;
            seed %= (ulong)fbusjz.bbmefm(491);
            if ((decimal)seed < new decimal(fbusjz.bbmefm(55)))
            {
                if (seed % (ulong)fbusjz.bbmefm(492) < (ulong)fbusjz.bbmefm(404))
                    seed ^= (ulong)fbusjz.bbmefm(493);
                ulong remainder = seed % (ulong)fbusjz.bbmefm(494);
                int step = 0;
                int state = 0;
                bool restart = true;
                while (true)
                {
                    if (restart)
                    {
                        step = fbusht.brbipx(84);
                        state = fbusip.jkfxen(114);
                        restart = false;
                    }
                    state ^= fbusjz.bbmefm(580);
                    switch (state)
                    {
                        case -111:
                            break;
                        case -110:
                            state = -32;
                            continue;
                        case -109:
                            restart = true;
                            continue;
                        case -108:
                            step ^= fbusjz.bbmefm(987);
                            state = fbusjg.aneguo(85);
                            continue;
                        default:
                            state = fbusjg.aneguo(85);
                            continue;
                    }
                    switch (step)
                    {
                        case -118:
                            // The order of case labels has no effect. Only the XORed step value
                            // decides when this length check runs.
                            if (string.Concat(text, fbusjy.bbmefj(25939))
                                    .ToArray().Count() >= fbusjz.bbmefm(6))
                                return fbusbc.vgtous(seed, key, context);
                            step = -3;
                            break;
                        case -117:
                            text = remainder.ToString(fbusjy.bbmefj(25921));
                            step = -6;
                            break;
                        case -116:
                            step = fbusjg.aneguo(81);
                            break;
                        case -115:
                            return fbusjz.bbmefm(0) != 0;
                        default:
                            state = -31;
                            continue;
                    }
                    step ^= fbusjz.bbmefm(987);
                    state = fbusjg.aneguo(85);
                }
            }
            return fbusbc.vgtous(seed, key, context);
        }
    }

    /// <summary>
    /// Sixth link, handing off to fbusbd.bmjirv. It starts state at 5 and step from
    /// fbusjg.aneguo(83), XORing state with fbusjz.bbmefm(580) and step with fbusjz.bbmefm(833).
    /// </summary>
    internal static class fbusbc
    {
        internal static bool vgtous(ulong seed, string key, fbusic context)
        {
            string text = null;
            seed %= (ulong)fbusjz.bbmefm(495);
            if ((decimal)seed < new decimal(fbusjz.bbmefm(496)))
            {
                if (seed % (ulong)fbusjz.bbmefm(497) < (ulong)fbusjz.bbmefm(498))
                    seed ^= (ulong)fbusjz.bbmefm(499);
                ulong remainder = seed % (ulong)fbusjz.bbmefm(500);
                int step = 0;
                int state = 0;
                bool restart = true;
                while (true)
                {
                    if (restart)
                    {
                        step = fbusjg.aneguo(83);
                        state = 5;
                        restart = false;
                    }
                    state ^= fbusjz.bbmefm(580);
                    switch (state)
                    {
                        case 116:
                            break;
                        case 117:
                            restart = true;
                            continue;
                        case 118:
                            state = 4;
                            continue;
                        case 119:
                            step ^= fbusjz.bbmefm(833);
                            state = fbusjz.bbmefm(4);
                            continue;
                        default:
                            state = fbusjz.bbmefm(4);
                            continue;
                    }
                    switch (step)
                    {
                        case -110:
                            step = -28;
                            break;
                        case -109:
                            text = remainder.ToString(fbusjy.bbmefj(25960));
                            step = -30;
                            break;
                        case -108:
                            // If text has not been formatted yet, only the suffix length is
                            // counted against fbusjz.bbmefm(6).
                            if (string.Concat(text, fbusjy.bbmefj(25966))
                                    .ToArray().Count() >= fbusjz.bbmefm(6))
                                return fbusbd.bmjirv(seed, key, context);
                            step = -29;
                            break;
                        case -107:
                            return fbusjz.bbmefm(0) != 0;
                        default:
                            state = fbusjz.bbmefm(30);
                            continue;
                    }
                    step ^= fbusjz.bbmefm(833);
                    state = fbusjz.bbmefm(4);
                }
            }
            return fbusbd.bmjirv(seed, key, context);
        }
    }

    /// <summary>
    /// Seventh link, ending with a hand-off to fbusbe.huquwe. It shares the threshold
    /// fbusjz.bbmefm(483) with avdmku but uses its own modulus, fbusjz.bbmefm(501).
    /// </summary>
    internal static class fbusbd
    {
        internal static bool bmjirv(ulong seed, string key, fbusic context)
        {
            string text = null;
            seed %= (ulong)fbusjz.bbmefm(501);
            if ((decimal)seed < new decimal(fbusjz.bbmefm(483)))
            {
                if (seed % (ulong)fbusjz.bbmefm(502) < (ulong)fbusjz.bbmefm(503))
                    seed ^= (ulong)fbusjz.bbmefm(504);
                ulong remainder = seed % (ulong)fbusjz.bbmefm(505);
                int step = 0;
                int state = 0;
                bool restart = true;
                while (true)
                {
                    if (restart)
                    {
                        step = fbusjz.bbmefm(30);
                        state = 3;
                        restart = false;
                    }
                    state ^= fbusjz.bbmefm(580);
                    switch (state)
                    {
                        case 110:
                            break;
                        case 111:
                            state = 29;
                            continue;
                        case 112:
                            restart = true;
                            continue;
                        case 113:
                            step ^= fbusjz.bbmefm(26);
                            state = fbusjz.bbmefm(1059);
                            continue;
                        default:
                            state = fbusjz.bbmefm(1059);
                            continue;
                    }
                    switch (step)
                    {
                        case 114:
                            step = 6;
                            break;
                        case 115:
                            text = remainder.ToString(fbusjy.bbmefj(26230));
                            // step becomes 0, and after the XOR below the next lookup uses the
                            // step mask's value itself.
                            step = 0;
                            break;
                        case 116:
                            if (string.Concat(text, fbusjy.bbmefj(26228))
                                    .ToArray().Count() >= fbusjz.bbmefm(6))
                                return fbusbe.huquwe(seed, key, context);
                            step = 1;
                            break;
                        case 117:
                            return fbusjz.bbmefm(0) != 0;
                        default:
                            state = 2;
                            continue;
                    }
                    step ^= fbusjz.bbmefm(26);
                    state = fbusjz.bbmefm(1059);
                }
            }
            return fbusbe.huquwe(seed, key, context);
        }
    }

    /// <summary>
    /// Eighth link; the next is fbusbf.uidxin. Its starting step comes from
    /// IronXL.RangeRow.jjcrjz(67), and its starting state from fbusjz.bbmefm(473), the value efqirp
    /// uses as its threshold.
    /// </summary>
    internal static class fbusbe
    {
        internal static bool huquwe(ulong seed, string key, fbusic context)
        {
            string text = null;
            seed %= (ulong)fbusjz.bbmefm(506);
            if ((decimal)seed < new decimal(fbusjz.bbmefm(37)))
            {
                if (seed % (ulong)fbusjz.bbmefm(507) < (ulong)fbusjz.bbmefm(508))
                    seed ^= (ulong)fbusjz.bbmefm(509);
                ulong remainder = seed % (ulong)fbusjz.bbmefm(510);
                int step = 0;
                int state = 0;
                bool restart = true;
                while (true)
                {
                    if (restart)
                    {
                        step = IronXL.RangeRow.jjcrjz(67);
                        state = fbusjz.bbmefm(473);
                        restart = false;
                    }
                    // State is XORed with fbusjz.bbmefm(1083), while step uses
                    // fbusjz.bbmefm(1018).
                    state ^= fbusjz.bbmefm(1083);
                    switch (state)
                    {
                        case 118:
                            state = 24;
                            continue;
                        case 119:
                            break;
                        case 120:
                            restart = true;
                            continue;
                        case 121:
                            step ^= fbusjz.bbmefm(1018);
                            state = fbusjz.bbmefm(1031);
                            continue;
                        default:
                            state = fbusjz.bbmefm(1031);
                            continue;
                    }
                    switch (step)
                    {
                        case -118:
                            if (string.Concat(text, fbusjy.bbmefj(26132))
                                    .ToArray().Count() >= fbusjz.bbmefm(6))
                                return fbusbf.uidxin(seed, key, context);
                            step = -8;
                            break;
                        case -117:
                            text = remainder.ToString(fbusjy.bbmefj(26171));
                            step = -1;
                            break;
                        case -116:
                            step = fbusjg.aneguo(87);
                            break;
                        case -115:
                            return fbusjz.bbmefm(0) != 0;
                        default:
                            state = 22;
                            continue;
                    }
                    step ^= fbusjz.bbmefm(1018);
                    state = fbusjz.bbmefm(1031);
                }
            }
            return fbusbf.uidxin(seed, key, context);
        }
    }

    internal static class fbusbf
    {
        /// <summary>
        /// Ninth link, leading to fbusbg.hogygz. It uses fbusjz.bbmefm(23) as the state mask and
        /// fbusjz.bbmefm(987) as the step mask, the same pair as hcywkb.
        /// </summary>
        internal static bool uidxin(ulong seed, string key, fbusic context)
        {
            string text = null;
            seed %= (ulong)fbusjz.bbmefm(511);
            if ((decimal)seed < new decimal(fbusjz.bbmefm(512)))
            {
                if (seed % (ulong)fbusjz.bbmefm(513) < (ulong)fbusjz.bbmefm(514))
                    seed ^= (ulong)fbusjz.bbmefm(515);
                ulong remainder = seed % (ulong)fbusjz.bbmefm(516);
                int step = 0;
                int state = 0;
                bool restart = true;
                while (true)
                {
                    if (restart)
                    {
                        step = fbusht.brbipx(86);
                        state = fbusiz.ppdfcp.qfdkqn(99);
                        restart = false;
                    }
                    state ^= fbusjz.bbmefm(23);
                    switch (state)
                    {
                        case -109:
                            restart = true;
                            continue;
                        case -108:
                            break;
                        case -107:
                            state = -7;
                            continue;
                        case -106:
                            step ^= fbusjz.bbmefm(987);
                            state = fbusht.brbipx(79);
                            continue;
                        default:
                            state = fbusht.brbipx(79);
                            continue;
                    }
                    switch (step)
                    {
                        case -113:
                            // This case sets a new step from fbusht.brbipx(70), which is XORed
                            // before it is used as a label.
                            step = fbusht.brbipx(70);
                            break;
                        case -112:
                            if (string.Concat(text, fbusjy.bbmefj(26146))
                                    .ToArray().Count() >= fbusjz.bbmefm(6))
                                return fbusbg.hogygz(seed, key, context);
                            step = -30;
                            break;
                        case -111:
                            text = remainder.ToString(fbusjy.bbmefj(26320));
                            step = -32;
                            break;
                        case -110:
                            return fbusjz.bbmefm(0) != 0;
                        default:
                            state = -1;
                            continue;
                    }
                    step ^= fbusjz.bbmefm(987);
                    state = fbusht.brbipx(79);
                }
            }
            return fbusbg.hogygz(seed, key, context);
        }
    }

    internal static class fbusbg
    {
        /// <summary>
        /// Tenth link, handing on to fbusbh.hlffxo. Its step mask, fbusjz.bbmefm(571), is used by
        /// no other link in the chain.
        /// </summary>
        internal static bool hogygz(ulong seed, string key, fbusic context)
        {
            string text = null;
            seed %= (ulong)fbusjz.bbmefm(517);
            if ((decimal)seed < new decimal(fbusjz.bbmefm(496)))
            {
                // The XOR bound here is fbusjz.bbmefm(30), the same call bmjirv uses for its
                // starting step.
                if (seed % (ulong)fbusjz.bbmefm(518) < (ulong)fbusjz.bbmefm(30))
                    seed ^= (ulong)fbusjz.bbmefm(519);
                ulong remainder = seed % (ulong)fbusjz.bbmefm(520);
                int step = 0;
                int state = 0;
                bool restart = true;
                while (true)
                {
                    if (restart)
                    {
                        step = IronXL.RangeRow.jjcrjz(61);
                        state = -2;
                        restart = false;
                    }
                    state ^= fbusjz.bbmefm(881);
                    switch (state)
                    {
                        case -112:
                            state = -3;
                            continue;
                        case -111:
                            restart = true;
                            continue;
                        case -110:
                            break;
                        case -109:
                            step ^= fbusjz.bbmefm(571);
                            state = fbusht.brbipx(70);
                            continue;
                        default:
                            state = fbusht.brbipx(70);
                            continue;
                    }
                    switch (step)
                    {
                        case -107:
                            step = -2;
                            break;
                        case -106:
                            text = remainder.ToString(fbusjy.bbmefj(26363));
                            step = -4;
                            break;
                        case -105:
                            if (string.Concat(text, fbusjy.bbmefj(26361))
                                    .ToArray().Count() >= fbusjz.bbmefm(6))
                                return fbusbh.hlffxo(seed, key, context);
                            step = -13;
                            break;
                        case -104:
                            return fbusjz.bbmefm(0) != 0;
                        default:
                            state = fbusjg.aneguo(81);
                            continue;
                    }
                    step ^= fbusjz.bbmefm(571);
                    state = fbusht.brbipx(70);
                }
            }
            return fbusbh.hlffxo(seed, key, context);
        }
    }

    internal static class fbusbh
    {
        /// <summary>
        /// Eleventh link; the next is fbusbi.hcywkb. State is XORed with fbusjz.bbmefm(833) and
        /// step with fbusjz.bbmefm(1083).
        /// </summary>
        internal static bool hlffxo(ulong seed, string key, fbusic context)
        {
            string text = null;
            seed %= (ulong)fbusjz.bbmefm(521);
            if ((decimal)seed < new decimal(fbusjz.bbmefm(33)))
            {
                if (seed % (ulong)fbusjz.bbmefm(522) < (ulong)fbusjz.bbmefm(523))
                    seed ^= (ulong)fbusjz.bbmefm(524);
                ulong remainder = seed % (ulong)fbusjz.bbmefm(525);
                int step = 0;
                int state = 0;
                bool restart = true;
                while (true)
                {
                    if (restart)
                    {
                        step = fbusiz.ppdfcp.qfdkqn(99);
                        state = fbusjg.aneguo(88);
                        restart = false;
                    }
                    state ^= fbusjz.bbmefm(833);
                    switch (state)
                    {
                        case -113:
                            state = -7;
                            continue;
                        case -112:
                            break;
                        case -111:
                            restart = true;
                            continue;
                        case -110:
                            step ^= fbusjz.bbmefm(1083);
                            state = fbusip.jkfxen(114);
                            continue;
                        default:
                            state = fbusip.jkfxen(114);
                            continue;
                    }
                    switch (step)
                    {
                        case -108:
                            text = remainder.ToString(fbusjy.bbmefj(26257));
                            step = -8;
                            break;
                        case -107:
                            step = fbusht.brbipx(84);
                            break;
                        case -106:
                            if (string.Concat(text, fbusjy.bbmefj(26263))
                                    .ToArray().Count() >= fbusjz.bbmefm(6))
                                return fbusbi.hcywkb(seed, key, context);
                            step = -7;
                            break;
                        case -105:
                            return fbusjz.bbmefm(0) != 0;
                        default:
                            state = -25;
                            continue;
                    }
                    step ^= fbusjz.bbmefm(1083);
                    state = fbusip.jkfxen(114);
                }
            }
            return fbusbi.hcywkb(seed, key, context);
        }
    }

    internal static class fbusbi
    {
        /// <summary>
        /// Twelfth link, calling fbusbj.xphbsn next. Its threshold is fbusjz.bbmefm(26), the call
        /// that lblumh and bmjirv use as a step mask.
        /// </summary>
        internal static bool hcywkb(ulong seed, string key, fbusic context)
        {
            string text = null;
            seed %= (ulong)fbusjz.bbmefm(526);
            // A small threshold admits few seeds into the dispatcher. For example, a threshold of
            // 1 admits only seed 0.
            if ((decimal)seed < new decimal(fbusjz.bbmefm(26)))
            {
                if (seed % (ulong)fbusjz.bbmefm(527) < (ulong)fbusjz.bbmefm(55))
                    seed ^= (ulong)fbusjz.bbmefm(528);
                ulong remainder = seed % (ulong)fbusjz.bbmefm(529);
                int step = 0;
                int state = 0;
                bool restart = true;
                while (true)
                {
                    if (restart)
                    {
                        step = fbusiz.ppdfcp.qfdkqn(91);
                        state = 24;
                        restart = false;
                    }
                    state ^= fbusjz.bbmefm(23);
                    switch (state)
                    {
                        case 113:
                            restart = true;
                            continue;
                        case 114:
                            break;
                        case 115:
                            state = 31;
                            continue;
                        case 116:
                            step ^= fbusjz.bbmefm(987);
                            state = fbusjz.bbmefm(484);
                            continue;
                        default:
                            state = fbusjz.bbmefm(484);
                            continue;
                    }
                    switch (step)
                    {
                        case -111:
                            step = -31;
                            break;
                        case -110:
                            text = remainder.ToString(fbusjy.bbmefj(26287));
                            step = fbusjg.aneguo(85);
                            break;
                        case -109:
                            if (string.Concat(text, fbusjy.bbmefj(26285))
                                    .ToArray().Count() >= fbusjz.bbmefm(6))
                                return fbusbj.xphbsn(seed, key, context);
                            step = -28;
                            break;
                        case -108:
                            return fbusjz.bbmefm(0) != 0;
                        default:
                            state = fbusjz.bbmefm(478);
                            continue;
                    }
                    step ^= fbusjz.bbmefm(987);
                    state = fbusjz.bbmefm(484);
                }
            }
            return fbusbj.xphbsn(seed, key, context);
        }
    }

    internal static class fbusbj
    {
        /// <summary>
        /// Last link of this chain. After its own reduction and dispatcher, it calls fbusbk.ggtgcg,
        /// whose result becomes the result of the whole chain and of fmplqk.
        /// </summary>
        internal static bool xphbsn(ulong seed, string key, fbusic context)
        {
            string text = null;
            seed %= (ulong)fbusjz.bbmefm(530);
            if ((decimal)seed < new decimal(fbusjz.bbmefm(531)))
            {
                if (seed % (ulong)fbusjz.bbmefm(532) < (ulong)fbusjz.bbmefm(54))
                    seed ^= (ulong)fbusjz.bbmefm(533);
                ulong remainder = seed % (ulong)fbusjz.bbmefm(534);
                int step = 0;
                int state = 0;
                bool restart = true;
                while (true)
                {
                    if (restart)
                    {
                        step = fbusjz.bbmefm(63);
                        state = 28;
                        restart = false;
                    }
                    state ^= fbusjz.bbmefm(580);
                    switch (state)
                    {
                        case 107:
                            state = 25;
                            continue;
                        case 108:
                            break;
                        case 109:
                            restart = true;
                            continue;
                        case 110:
                            step ^= fbusjz.bbmefm(1083);
                            state = fbusjz.bbmefm(484);
                            continue;
                        default:
                            state = fbusjz.bbmefm(484);
                            continue;
                    }
                    switch (step)
                    {
                        case 114:
                            // A long enough text plus suffix moves straight to fbusbk.ggtgcg. A
                            // shorter one sets step from fbusjz.bbmefm(496) and loops again.
                            if (string.Concat(text, fbusjy.bbmefj(25927))
                                    .ToArray().Count() >= fbusjz.bbmefm(6))
                                return fbusbk.ggtgcg(seed, key, context);
                            step = fbusjz.bbmefm(496);
                            break;
                        case 115:
                            step = 29;
                            break;
                        case 116:
                            text = remainder.ToString(fbusjy.bbmefj(25962));
                            step = 28;
                            break;
                        case 117:
                            return fbusjz.bbmefm(0) != 0;
                        default:
                            state = fbusjz.bbmefm(653);
                            continue;
                    }
                    step ^= fbusjz.bbmefm(1083);
                    state = fbusjz.bbmefm(484);
                }
            }
            // The final hand-off. Unless an earlier link returned its own result, the seed passed
            // on here has gone through all thirteen links' reductions and any XORs they applied.
            return fbusbk.ggtgcg(seed, key, context);
        }
    }
}
