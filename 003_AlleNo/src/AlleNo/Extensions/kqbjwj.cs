/*
 * Two chains of static steps pass a ulong seed, the license key and the product from one class to
 * the next; only the seed changes on the way. LicenseRelayStep1 to 3 each reduce the seed by a
 * modulus and run a state loop that may XOR the seed and hash a remainder. They then call the next
 * relay, and the last relay hands the seed to LicenseStampCheck.Run. LicenseVerifyStep1 to 11
 * reduce the seed the same way and, below a threshold, run a nested state loop that either formats
 * a remainder into text or returns a bool at once. Otherwise each calls the next step, and step 11
 * ends at kqbjwz.xkpsep. Changing a modulus or XOR in one step changes the input of every later
 * step.
 */
using System;
using System.Linq;
using static AlleNo.Extensions.kqbkfu;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First relay step. It returns nothing, so an early return ends the relay chain before
    /// LicenseStampCheck.Run is reached.
    /// </summary>
    internal static class LicenseRelayStep1
    {
        /// <summary>
        /// Both loops below are driven by state values rather than by the seed, so the seed is read
        /// only by the outcome tests and the remainder.
        /// </summary>
        internal static void Run(ulong seed, string licenseKey, kqbkdw product)
        {
            // hash starts at 0 and is only set by the GetHashCode case of the second loop; the
            // length test in that loop reads it.
            int hash = default;
            // Reducing modulo kqbkfv.deqiby(459) keeps every later test in this method below that
            // modulus; a zero modulus would throw DivideByZeroException.
            seed %= (ulong)kqbkfv.deqiby(459);

            // route is XORed with kqbkfv.deqiby(1088) at the top of each pass, so a case that
            // assigns r is next dispatched on r ^ key, not r (with a key of 3, assigning 5 lands
            // on case 6).
            int route = kqbkfg.yrbxel(85);
            // outcome stays 0 until a case settles it: 1 means the seed gets an extra XOR, 2 means
            // it is used as is, and 3 skips the hashing block.
            int outcome = 0;
            while (outcome == 0)
            {
                route ^= kqbkfv.deqiby(1088);
                switch (route)
                {
                    case -99:
                        // A reduced seed at or above the kqbkfv.deqiby(460) bound ends the loop
                        // with outcome 3, so it goes straight to LicenseRelayStep2 unchanged.
                        if (seed >= (ulong)kqbkfv.deqiby(460))
                        {
                            outcome = 3;
                            break;
                        }
                        route = -8;
                        break;
                    case -98:
                        // Below that bound, the residue modulo kqbkfv.deqiby(461) chooses between
                        // outcome 2 and another pass from route -58.
                        if (seed % (ulong)kqbkfv.deqiby(461) >= (ulong)kqbkfv.deqiby(7))
                        {
                            outcome = 2;
                            break;
                        }
                        route = -58;
                        break;
                    case -97:
                        // This case only moves route on; it changes neither outcome nor seed.
                        route = kqbjry.wcfvew(108);
                        break;
                    case -96:
                        outcome = 1;
                        break;
                    // Any state without a case resets route to its starting value, and the loop
                    // keeps cycling until an outcome case is reached.
                    default:
                        route = kqbkfg.yrbxel(85);
                        break;
                }
            }

            // Outcomes 1 and 2 both run the hashing block, and only outcome 1 changes seed. That
            // changed seed is the one the next relay receives.
            if (outcome != 3)
            {
                if (outcome == 1)
                {
                    seed ^= (ulong)kqbkfv.deqiby(462);
                }

                // remainder is used only to build the hash string; seed itself is not altered by
                // it.
                ulong remainder = seed % (ulong)kqbkfv.deqiby(463);
                int step = kqbjry.wcfvew(108);
                bool forward = false;
                // The second loop ends either with forward set, after which the chain continues,
                // or with the return in case -97, which skips LicenseRelayStep2.
                while (!forward)
                {
                    // This loop uses its own key, kqbkfv.deqiby(830), so its case labels are
                    // unrelated to those of the first loop.
                    step ^= kqbkfv.deqiby(830);
                    switch (step)
                    {
                        case -100:
                            // The remainder is formatted with the deqibv(1668) format string, and
                            // the string's hash code is stored as an int.
                            hash = remainder.ToString(deqibv(1668)).GetHashCode();
                            step = -8;
                            break;
                        case -99:
                            // Counting the characters of the array built from hash's text joined
                            // with the deqibv(1674) string equals that string's length. The loop
                            // only exits forward once this length reaches kqbkfv.deqiby(6).
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash + deqibv(1674))) >= kqbkfv.deqiby(6))
                            {
                                forward = true;
                                break;
                            }
                            step = kqbkfg.yrbxel(81);
                            break;
                        case -98:
                            step = -5;
                            break;
                        case -97:
                            // Returning here ends the relay chain at this step without calling the
                            // next step.
                            return;
                        default:
                            step = kqbjry.wcfvew(108);
                            break;
                    }
                }
            }

            // Passes on the seed, possibly XORed, and not the remainder, together with the
            // unchanged key and product.
            LicenseRelayStep2.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Second relay step. It has the same shape as LicenseRelayStep1 with its own moduli, keys and
    /// case numbers, and it ends in LicenseRelayStep3.
    /// </summary>
    internal static class LicenseRelayStep2
    {
        internal static void Run(ulong seed, string licenseKey, kqbkdw product)
        {
            // As in the first step, hash stays 0 until its GetHashCode case runs.
            int hash = default;
            // Modulus kqbkfv.deqiby(464) bounds the seed before the kqbkfv.deqiby(465) test below.
            seed %= (ulong)kqbkfv.deqiby(464);

            int route = kqbkef.logcsf(79);
            int outcome = 0;
            while (outcome == 0)
            {
                // The key kqbkfv.deqiby(432) decides which case label each assigned route value
                // lands on.
                route ^= kqbkfv.deqiby(432);
                switch (route)
                {
                    case -105:
                        route = -2;
                        break;
                    case -104:
                        // Seeds at or above kqbkfv.deqiby(465) take outcome 3 and skip the hashing
                        // block.
                        if (seed >= (ulong)kqbkfv.deqiby(465))
                        {
                            outcome = 3;
                            break;
                        }
                        route = kqbkfg.yrbxel(80);
                        break;
                    case -103:
                        // If the residue modulo kqbkfv.deqiby(466) reaches kqbkfv.deqiby(6), the
                        // outcome is 2. A smaller residue keeps looping from route -13.
                        if (seed % (ulong)kqbkfv.deqiby(466) >= (ulong)kqbkfv.deqiby(6))
                        {
                            outcome = 2;
                            break;
                        }
                        route = -13;
                        break;
                    case -102:
                        outcome = 1;
                        break;
                    default:
                        route = kqbkef.logcsf(79);
                        break;
                }
            }

            // Only outcome 1 flips seed bits, using kqbkfv.deqiby(467). Outcome 2 keeps the
            // reduced seed as it is.
            if (outcome != 3)
            {
                if (outcome == 1)
                {
                    seed ^= (ulong)kqbkfv.deqiby(467);
                }

                // The remainder here uses modulus kqbkfv.deqiby(388), not the modulus that reduced
                // the seed.
                ulong remainder = seed % (ulong)kqbkfv.deqiby(388);
                int step = kqbkef.logcsf(67);
                bool forward = false;
                while (!forward)
                {
                    // The key kqbkfv.deqiby(53) drives this loop's state changes.
                    step ^= kqbkfv.deqiby(53);
                    switch (step)
                    {
                        case -105:
                            step = -13;
                            break;
                        case -104:
                            // This length test reads hash, which is still 0 unless case -103 ran
                            // on an earlier pass; then the text is "0" followed by the
                            // deqibv(1689) string.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash + deqibv(1689))) >= kqbkfv.deqiby(6))
                            {
                                forward = true;
                                break;
                            }
                            step = -2;
                            break;
                        case -103:
                            // The remainder is formatted with the deqibv(1698) string before its
                            // hash code is taken.
                            hash = remainder.ToString(deqibv(1698)).GetHashCode();
                            step = kqbkfg.yrbxel(84);
                            break;
                        case -102:
                            // Ends Run without calling LicenseRelayStep3, so LicenseStampCheck.Run
                            // is not reached on this path.
                            return;
                        default:
                            step = kqbkef.logcsf(67);
                            break;
                    }
                }
            }

            // Hands the seed on whether or not the hashing block ran.
            LicenseRelayStep3.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Third and last relay step. It gives the seed to LicenseStampCheck.Run, which adds the
    /// current millisecond before using it.
    /// </summary>
    internal static class LicenseRelayStep3
    {
        internal static void Run(ulong seed, string licenseKey, kqbkdw product)
        {
            int hash = default;
            // The seed is reduced modulo kqbkfv.deqiby(468), so the stamp check receives at most
            // that modulus minus one, plus any XOR below.
            seed %= (ulong)kqbkfv.deqiby(468);

            int route = kqbkef.logcsf(67);
            int outcome = 0;
            while (outcome == 0)
            {
                // The key kqbkfv.deqiby(485) maps each assigned route onto the case labels -100 to
                // -97.
                route ^= kqbkfv.deqiby(485);
                switch (route)
                {
                    case -100:
                        // If the residue modulo kqbkfv.deqiby(470) reaches kqbkfv.deqiby(14), the
                        // outcome is 2. Otherwise the loop continues from route -4.
                        if (seed % (ulong)kqbkfv.deqiby(470) >= (ulong)kqbkfv.deqiby(14))
                        {
                            outcome = 2;
                            break;
                        }
                        route = -4;
                        break;
                    case -99:
                        route = -2;
                        break;
                    case -98:
                        // Seeds at or above kqbkfv.deqiby(469) take outcome 3 and reach
                        // LicenseStampCheck.Run with the reduced seed as is.
                        if (seed >= (ulong)kqbkfv.deqiby(469))
                        {
                            outcome = 3;
                            break;
                        }
                        route = kqbkef.logcsf(72);
                        break;
                    case -97:
                        outcome = 1;
                        break;
                    default:
                        route = kqbkef.logcsf(67);
                        break;
                }
            }

            if (outcome != 3)
            {
                if (outcome == 1)
                {
                    // Outcome 1 XORs the seed with kqbkfv.deqiby(471); this is the last change the
                    // relay chain makes to it.
                    seed ^= (ulong)kqbkfv.deqiby(471);
                }

                // The remainder uses modulus kqbkfv.deqiby(472) and only feeds the hash.
                ulong remainder = seed % (ulong)kqbkfv.deqiby(472);
                int step = kqbkfv.deqiby(14);
                bool forward = false;
                while (!forward)
                {
                    // Unlike the first two relays, this loop's cases are positive, 105 to 108,
                    // because its start value and key kqbkfv.deqiby(556) yield positive states.
                    step ^= kqbkfv.deqiby(556);
                    switch (step)
                    {
                        case 105:
                            hash = remainder.ToString(deqibv(1696)).GetHashCode();
                            step = 9;
                            break;
                        case 106:
                            step = 8;
                            break;
                        case 107:
                            // The length of hash's text plus the deqibv(1702) string must reach
                            // kqbkfv.deqiby(6) for the loop to end forward.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash + deqibv(1702))) >= kqbkfv.deqiby(6))
                            {
                                forward = true;
                                break;
                            }
                            step = kqbkfv.deqiby(16);
                            break;
                        case 108:
                            // Returning here skips LicenseStampCheck.Run entirely.
                            return;
                        default:
                            step = kqbkfv.deqiby(14);
                            break;
                    }
                }
            }

            // The seed passed here is the one from this step, possibly XORed, not a hash or
            // remainder.
            LicenseStampCheck.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// First verify step. Unlike the relays it returns a bool: either a value produced inside its
    /// own loop or whatever the next step returns.
    /// </summary>
    internal static class LicenseVerifyStep1
    {
        internal static bool Run(ulong seed, string licenseKey, kqbkdw product)
        {
            string text = default;
            // Reducing modulo kqbkfv.deqiby(474) bounds the seed before the threshold test.
            seed %= (ulong)kqbkfv.deqiby(474);
            // The comparison runs in decimal, which holds every ulong exactly. Seeds at or above
            // the threshold skip the loop and go straight to LicenseVerifyStep2.
            if (seed < new decimal(kqbkfv.deqiby(475)))
            {
                // When the residue modulo kqbkfv.deqiby(476) is below kqbkfv.deqiby(27), the seed
                // is XORed with kqbkfv.deqiby(477). The later steps receive this changed seed if
                // the loop ends forward.
                if (seed % (ulong)kqbkfv.deqiby(476) < (ulong)kqbkfv.deqiby(27))
                {
                    seed ^= (ulong)kqbkfv.deqiby(477);
                }

                // remainder feeds only the text built in the loop; seed is not changed again in
                // this step.
                ulong remainder = seed % (ulong)kqbkfv.deqiby(478);
                // action is the inner state and route the outer one. route is XORed with
                // kqbkfv.deqiby(53) at the top of each pass, and action after each handled inner
                // case.
                int action = kqbkef.logcsf(61);
                int route = 13;
                bool forward = false;
                while (!forward)
                {
                    route ^= kqbkfv.deqiby(53);
                    switch (route)
                    {
                        // This case only moves route on; it changes neither action nor text.
                        case 102:
                            route = kqbkfv.deqiby(5);
                            break;
                        // Resets both states to their starting values, so the nested loop can
                        // restart from its entry point.
                        case 103:
                            action = kqbkef.logcsf(61);
                            route = 13;
                            break;
                        case 104:
                            switch (action)
                            {
                                case -104:
                                    action = -4;
                                    break;
                                case -103:
                                    // text is null until case -102 has run, and null concatenates
                                    // as an empty string, so the length test then counts only the
                                    // deqibv(1761) string.
                                    if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + deqibv(1761))) >= kqbkfv.deqiby(6))
                                    {
                                        forward = true;
                                        // continue returns to the while test and skips the action
                                        // XOR after the inner switch. With forward set, the loop
                                        // ends and control falls to LicenseVerifyStep2.
                                        continue;
                                    }
                                    action = -1;
                                    break;
                                case -102:
                                    // Formats the remainder with the deqibv(1782) string; this is
                                    // the only place text is assigned in this step.
                                    text = remainder.ToString(deqibv(1782));
                                    action = kqbkef.logcsf(67);
                                    break;
                                case -101:
                                    // Returns from the whole verify chain here, so the later steps
                                    // and kqbjwz.xkpsep are not run. The result is whatever
                                    // kqbkfv.deqiby(0) != 0 yields.
                                    return kqbkfv.deqiby(0) != 0;
                                default:
                                    // An action without a case moves route to 3 and leaves action
                                    // untouched; continue skips the XOR below.
                                    route = 3;
                                    continue;
                            }
                            // After a handled action, both states move on. The outer switch sees
                            // the new route only after the next XOR.
                            action ^= kqbkfv.deqiby(53);
                            route = kqbkfv.deqiby(20);
                            break;
                        case 105:
                            action ^= kqbkfv.deqiby(53);
                            route = kqbkfv.deqiby(20);
                            break;
                        default:
                            route = kqbkfv.deqiby(20);
                            break;
                    }
                }
            }

            // Reached when the seed is at or above the threshold or the loop ended forward.
            return LicenseVerifyStep2.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Second verify step, with the same pattern: route key kqbkfv.deqiby(485), action key
    /// kqbkfv.deqiby(53), and successor LicenseVerifyStep3.
    /// </summary>
    internal static class LicenseVerifyStep2
    {
        internal static bool Run(ulong seed, string licenseKey, kqbkdw product)
        {
            string text = default;
            // The modulus kqbkfv.deqiby(479) bounds the seed before it is compared with
            // kqbkfv.deqiby(51).
            seed %= (ulong)kqbkfv.deqiby(479);
            if (seed < new decimal(kqbkfv.deqiby(51)))
            {
                // A residue modulo kqbkfv.deqiby(480) below kqbkfv.deqiby(481) triggers the XOR
                // with kqbkfv.deqiby(482).
                if (seed % (ulong)kqbkfv.deqiby(480) < (ulong)kqbkfv.deqiby(481))
                {
                    seed ^= (ulong)kqbkfv.deqiby(482);
                }

                ulong remainder = seed % (ulong)kqbkfv.deqiby(483);
                int action = kqbkfg.yrbxel(74);
                int route = kqbkef.logcsf(76);
                bool forward = false;
                while (!forward)
                {
                    route ^= kqbkfv.deqiby(485);
                    switch (route)
                    {
                        case -108:
                            switch (action)
                            {
                                case -105:
                                    // The remainder, modulo kqbkfv.deqiby(483), is formatted with
                                    // the deqibv(1551) string.
                                    text = remainder.ToString(deqibv(1551));
                                    action = -3;
                                    break;
                                case -104:
                                    action = -4;
                                    break;
                                case -103:
                                    // As in step 1, a null text makes the test count only the
                                    // deqibv(1549) string.
                                    if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + deqibv(1549))) >= kqbkfv.deqiby(6))
                                    {
                                        forward = true;
                                        continue;
                                    }
                                    action = kqbkef.logcsf(61);
                                    break;
                                case -102:
                                    // An early return that ends the chain at step 2.
                                    return kqbkfv.deqiby(0) != 0;
                                default:
                                    // An unmatched action sends route to -10 and skips the action
                                    // XOR.
                                    route = -10;
                                    continue;
                            }
                            action ^= kqbkfv.deqiby(53);
                            route = kqbkef.logcsf(75);
                            break;
                        case -107:
                            // Restarts the nested loop from the same state values it began with.
                            action = kqbkfg.yrbxel(74);
                            route = kqbkef.logcsf(76);
                            break;
                        case -106:
                            route = -11;
                            break;
                        case -105:
                            action ^= kqbkfv.deqiby(53);
                            route = kqbkef.logcsf(75);
                            break;
                        default:
                            route = kqbkef.logcsf(75);
                            break;
                    }
                }
            }

            // Passes on the reduced and possibly XORed seed.
            return LicenseVerifyStep3.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Third verify step: route key kqbkfv.deqiby(432), action key kqbkfv.deqiby(1087), successor
    /// LicenseVerifyStep4.
    /// </summary>
    internal static class LicenseVerifyStep3
    {
        internal static bool Run(ulong seed, string licenseKey, kqbkdw product)
        {
            string text = default;
            // The seed is reduced modulo kqbkfv.deqiby(484), then compared with
            // kqbkfv.deqiby(485).
            seed %= (ulong)kqbkfv.deqiby(484);
            if (seed < new decimal(kqbkfv.deqiby(485)))
            {
                // The residue here is taken modulo kqbkfv.deqiby(11) and compared with
                // kqbkfv.deqiby(486) to decide the XOR with kqbkfv.deqiby(487).
                if (seed % (ulong)kqbkfv.deqiby(11) < (ulong)kqbkfv.deqiby(486))
                {
                    seed ^= (ulong)kqbkfv.deqiby(487);
                }

                ulong remainder = seed % (ulong)kqbkfv.deqiby(488);
                int action = kqbkef.logcsf(67);
                int route = -13;
                bool forward = false;
                while (!forward)
                {
                    route ^= kqbkfv.deqiby(432);
                    switch (route)
                    {
                        case -105:
                            route = -2;
                            break;
                        case -104:
                            switch (action)
                            {
                                case -106:
                                    // The loop ends forward only when text plus the deqibv(1589)
                                    // string reaches kqbkfv.deqiby(6) characters.
                                    if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + deqibv(1589))) >= kqbkfv.deqiby(6))
                                    {
                                        forward = true;
                                        continue;
                                    }
                                    action = -13;
                                    break;
                                case -105:
                                    // Sets text from the remainder modulo kqbkfv.deqiby(488),
                                    // using the deqibv(1610) format.
                                    text = remainder.ToString(deqibv(1610));
                                    action = -4;
                                    break;
                                case -104:
                                    action = -14;
                                    break;
                                case -103:
                                    // Returns this bool for the whole chain and skips steps 4 to
                                    // 11.
                                    return kqbkfv.deqiby(0) != 0;
                                default:
                                    route = kqbkfg.yrbxel(80);
                                    continue;
                            }
                            action ^= kqbkfv.deqiby(1087);
                            route = kqbkef.logcsf(79);
                            break;
                        case -103:
                            action = kqbkef.logcsf(67);
                            route = -13;
                            break;
                        case -102:
                            action ^= kqbkfv.deqiby(1087);
                            route = kqbkef.logcsf(79);
                            break;
                        default:
                            route = kqbkef.logcsf(79);
                            break;
                    }
                }
            }

            // Reached only when this step did not return early.
            return LicenseVerifyStep4.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Fourth verify step: route key kqbkfv.deqiby(53), action key kqbkfv.deqiby(1087), successor
    /// LicenseVerifyStep5.
    /// </summary>
    internal static class LicenseVerifyStep4
    {
        internal static bool Run(ulong seed, string licenseKey, kqbkdw product)
        {
            string text = default;
            seed %= (ulong)kqbkfv.deqiby(489);
            // The threshold kqbkfv.deqiby(32) decides whether the nested loop runs at all.
            if (seed < new decimal(kqbkfv.deqiby(32)))
            {
                // A residue modulo kqbkfv.deqiby(340) below kqbkfv.deqiby(490) triggers the XOR
                // with kqbkfv.deqiby(491).
                if (seed % (ulong)kqbkfv.deqiby(340) < (ulong)kqbkfv.deqiby(490))
                {
                    seed ^= (ulong)kqbkfv.deqiby(491);
                }

                ulong remainder = seed % (ulong)kqbkfv.deqiby(492);
                int action = kqbkfg.yrbxel(84);
                int route = 8;
                bool forward = false;
                while (!forward)
                {
                    route ^= kqbkfv.deqiby(53);
                    switch (route)
                    {
                        case 105:
                            route = 13;
                            break;
                        case 106:
                            action = kqbkfg.yrbxel(84);
                            route = 8;
                            break;
                        case 107:
                            switch (action)
                            {
                                case -106:
                                    // Formats the remainder, modulo kqbkfv.deqiby(492), with the
                                    // deqibv(1635) string.
                                    text = remainder.ToString(deqibv(1635));
                                    action = kqbkef.logcsf(67);
                                    break;
                                case -105:
                                    // The length test appends the deqibv(1633) string; reaching
                                    // kqbkfv.deqiby(6) characters ends the loop.
                                    if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + deqibv(1633))) >= kqbkfv.deqiby(6))
                                    {
                                        forward = true;
                                        continue;
                                    }
                                    action = -13;
                                    break;
                                case -104:
                                    action = -14;
                                    break;
                                case -103:
                                    // Ends the chain at step 4 with this value.
                                    return kqbkfv.deqiby(0) != 0;
                                default:
                                    route = 14;
                                    continue;
                            }
                            action ^= kqbkfv.deqiby(1087);
                            route = kqbkfv.deqiby(54);
                            break;
                        case 108:
                            action ^= kqbkfv.deqiby(1087);
                            route = kqbkfv.deqiby(54);
                            break;
                        default:
                            route = kqbkfv.deqiby(54);
                            break;
                    }
                }
            }

            // Passes on the seed as left by this step.
            return LicenseVerifyStep5.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Fifth verify step: route key kqbkfv.deqiby(432), action key kqbkfv.deqiby(485), successor
    /// LicenseVerifyStep6.
    /// </summary>
    internal static class LicenseVerifyStep5
    {
        internal static bool Run(ulong seed, string licenseKey, kqbkdw product)
        {
            string text = default;
            // Reduces modulo kqbkfv.deqiby(493) before the kqbkfv.deqiby(58) threshold.
            seed %= (ulong)kqbkfv.deqiby(493);
            if (seed < new decimal(kqbkfv.deqiby(58)))
            {
                // A residue modulo kqbkfv.deqiby(494) below kqbkfv.deqiby(406) triggers the XOR
                // with kqbkfv.deqiby(495).
                if (seed % (ulong)kqbkfv.deqiby(494) < (ulong)kqbkfv.deqiby(406))
                {
                    seed ^= (ulong)kqbkfv.deqiby(495);
                }

                ulong remainder = seed % (ulong)kqbkfv.deqiby(496);
                int action = kqbjry.wcfvew(106);
                int route = -56;
                bool forward = false;
                while (!forward)
                {
                    route ^= kqbkfv.deqiby(432);
                    switch (route)
                    {
                        case -98:
                            switch (action)
                            {
                                case -108:
                                    // text plus the deqibv(1929) string must reach
                                    // kqbkfv.deqiby(6) characters for the loop to end forward.
                                    if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + deqibv(1929))) >= kqbkfv.deqiby(6))
                                    {
                                        forward = true;
                                        continue;
                                    }
                                    action = -12;
                                    break;
                                case -107:
                                    action = kqbkfg.yrbxel(77);
                                    break;
                                case -106:
                                    // Formats the remainder, modulo kqbkfv.deqiby(496), with the
                                    // deqibv(1951) string.
                                    text = remainder.ToString(deqibv(1951));
                                    action = -9;
                                    break;
                                case -105:
                                    // Ends the chain here with this value.
                                    return kqbkfv.deqiby(0) != 0;
                                default:
                                    route = -55;
                                    continue;
                            }
                            action ^= kqbkfv.deqiby(485);
                            route = kqbkef.logcsf(75);
                            break;
                        case -97:
                            route = kqbkfg.yrbxel(77);
                            break;
                        case -96:
                            action = kqbjry.wcfvew(106);
                            route = -56;
                            break;
                        case -95:
                            action ^= kqbkfv.deqiby(485);
                            route = kqbkef.logcsf(75);
                            break;
                        default:
                            route = kqbkef.logcsf(75);
                            break;
                    }
                }
            }

            // Reached when the threshold was not met or the loop ended forward.
            return LicenseVerifyStep6.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Sixth verify step: route key kqbkfv.deqiby(32), action key kqbkfv.deqiby(202), and positive
    /// case labels for both states.
    /// </summary>
    internal static class LicenseVerifyStep6
    {
        internal static bool Run(ulong seed, string licenseKey, kqbkdw product)
        {
            string text = default;
            // Reduces modulo kqbkfv.deqiby(497) before the kqbkfv.deqiby(498) threshold.
            seed %= (ulong)kqbkfv.deqiby(497);
            if (seed < new decimal(kqbkfv.deqiby(498)))
            {
                // A residue modulo kqbkfv.deqiby(499) below kqbkfv.deqiby(500) triggers the XOR
                // with kqbkfv.deqiby(501).
                if (seed % (ulong)kqbkfv.deqiby(499) < (ulong)kqbkfv.deqiby(500))
                {
                    seed ^= (ulong)kqbkfv.deqiby(501);
                }

                ulong remainder = seed % (ulong)kqbkfv.deqiby(502);
                int action = kqbkfv.deqiby(1);
                int route = 11;
                bool forward = false;
                while (!forward)
                {
                    route ^= kqbkfv.deqiby(32);
                    switch (route)
                    {
                        case 100:
                            action = kqbkfv.deqiby(1);
                            route = 11;
                            break;
                        case 101:
                            route = 9;
                            break;
                        case 102:
                            switch (action)
                            {
                                case 100:
                                    action = 3;
                                    break;
                                case 101:
                                    // Appends the deqibv(1968) string to text and compares the
                                    // length with kqbkfv.deqiby(6).
                                    if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + deqibv(1968))) >= kqbkfv.deqiby(6))
                                    {
                                        forward = true;
                                        continue;
                                    }
                                    action = kqbkfv.deqiby(0);
                                    break;
                                case 102:
                                    // Formats the remainder, modulo kqbkfv.deqiby(502), with the
                                    // deqibv(1989) string.
                                    text = remainder.ToString(deqibv(1989));
                                    action = 2;
                                    break;
                                case 103:
                                    // Ends the chain at step 6.
                                    return kqbkfv.deqiby(0) != 0;
                                default:
                                    route = 8;
                                    continue;
                            }
                            action ^= kqbkfv.deqiby(202);
                            route = kqbkfv.deqiby(41);
                            break;
                        case 103:
                            action ^= kqbkfv.deqiby(202);
                            route = kqbkfv.deqiby(41);
                            break;
                        default:
                            route = kqbkfv.deqiby(41);
                            break;
                    }
                }
            }

            // Passes on the seed to LicenseVerifyStep7.
            return LicenseVerifyStep7.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Seventh verify step: route key kqbkfv.deqiby(202), action key kqbkfv.deqiby(1087), successor
    /// LicenseVerifyStep8.
    /// </summary>
    internal static class LicenseVerifyStep7
    {
        internal static bool Run(ulong seed, string licenseKey, kqbkdw product)
        {
            string text = default;
            // Reduces modulo kqbkfv.deqiby(503) before the kqbkfv.deqiby(485) threshold, which is
            // the same call step 3 uses.
            seed %= (ulong)kqbkfv.deqiby(503);
            if (seed < new decimal(kqbkfv.deqiby(485)))
            {
                // A residue modulo kqbkfv.deqiby(504) below kqbkfv.deqiby(505) triggers the XOR
                // with kqbkfv.deqiby(506).
                if (seed % (ulong)kqbkfv.deqiby(504) < (ulong)kqbkfv.deqiby(505))
                {
                    seed ^= (ulong)kqbkfv.deqiby(506);
                }

                ulong remainder = seed % (ulong)kqbkfv.deqiby(507);
                int action = kqbjry.wcfvew(106);
                int route = -7;
                bool forward = false;
                while (!forward)
                {
                    route ^= kqbkfv.deqiby(202);
                    switch (route)
                    {
                        case -101:
                            route = -4;
                            break;
                        case -100:
                            switch (action)
                            {
                                case -99:
                                    action = kqbkef.logcsf(75);
                                    break;
                                case -98:
                                    // Appends the deqibv(2014) string and compares the length with
                                    // kqbkfv.deqiby(6).
                                    if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + deqibv(2014))) >= kqbkfv.deqiby(6))
                                    {
                                        forward = true;
                                        continue;
                                    }
                                    action = -54;
                                    break;
                                case -97:
                                    // Formats the remainder, modulo kqbkfv.deqiby(507), with the
                                    // deqibv(2035) string.
                                    text = remainder.ToString(deqibv(2035));
                                    action = -12;
                                    break;
                                case -96:
                                    // Ends the chain at step 7.
                                    return kqbkfv.deqiby(0) != 0;
                                default:
                                    route = -6;
                                    continue;
                            }
                            action ^= kqbkfv.deqiby(1087);
                            route = kqbkfg.yrbxel(85);
                            break;
                        case -99:
                            action = kqbjry.wcfvew(106);
                            route = -7;
                            break;
                        case -98:
                            action ^= kqbkfv.deqiby(1087);
                            route = kqbkfg.yrbxel(85);
                            break;
                        default:
                            route = kqbkfg.yrbxel(85);
                            break;
                    }
                }
            }

            // Passes on the seed to LicenseVerifyStep8.
            return LicenseVerifyStep8.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Eighth verify step: route key kqbkfv.deqiby(556), action key kqbkfv.deqiby(1087), and a
    /// starting route from kqbkdg.fbccsp(95).
    /// </summary>
    internal static class LicenseVerifyStep8
    {
        internal static bool Run(ulong seed, string licenseKey, kqbkdw product)
        {
            string text = default;
            // Reduces modulo kqbkfv.deqiby(508) before the kqbkfv.deqiby(44) threshold.
            seed %= (ulong)kqbkfv.deqiby(508);
            if (seed < new decimal(kqbkfv.deqiby(44)))
            {
                // A residue modulo kqbkfv.deqiby(509) below kqbkfv.deqiby(510) triggers the XOR
                // with kqbkfv.deqiby(511).
                if (seed % (ulong)kqbkfv.deqiby(509) < (ulong)kqbkfv.deqiby(510))
                {
                    seed ^= (ulong)kqbkfv.deqiby(511);
                }

                ulong remainder = seed % (ulong)kqbkfv.deqiby(512);
                int action = kqbkfg.yrbxel(80);
                int route = kqbkdg.fbccsp(95);
                bool forward = false;
                while (!forward)
                {
                    route ^= kqbkfv.deqiby(556);
                    switch (route)
                    {
                        case -98:
                            action = kqbkfg.yrbxel(80);
                            route = kqbkdg.fbccsp(95);
                            break;
                        case -97:
                            route = -3;
                            break;
                        case -96:
                            switch (action)
                            {
                                case -103:
                                    action = -13;
                                    break;
                                case -102:
                                    // Formats the remainder, modulo kqbkfv.deqiby(512), with the
                                    // deqibv(1796) string.
                                    text = remainder.ToString(deqibv(1796));
                                    action = -15;
                                    break;
                                case -101:
                                    // Appends the deqibv(1802) string and compares the length with
                                    // kqbkfv.deqiby(6).
                                    if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + deqibv(1802))) >= kqbkfv.deqiby(6))
                                    {
                                        forward = true;
                                        continue;
                                    }
                                    action = -10;
                                    break;
                                case -100:
                                    // Ends the chain at step 8.
                                    return kqbkfv.deqiby(0) != 0;
                                default:
                                    route = -4;
                                    continue;
                            }
                            action ^= kqbkfv.deqiby(1087);
                            route = kqbkdg.fbccsp(90);
                            break;
                        case -95:
                            action ^= kqbkfv.deqiby(1087);
                            route = kqbkdg.fbccsp(90);
                            break;
                        default:
                            route = kqbkdg.fbccsp(90);
                            break;
                    }
                }
            }

            // Passes on the seed to LicenseVerifyStep9.
            return LicenseVerifyStep9.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Ninth verify step: route key kqbkfv.deqiby(432), action key kqbkfv.deqiby(556), with route
    /// starting at 0.
    /// </summary>
    internal static class LicenseVerifyStep9
    {
        internal static bool Run(ulong seed, string licenseKey, kqbkdw product)
        {
            string text = default;
            // Reduces modulo kqbkfv.deqiby(513) before the kqbkfv.deqiby(514) threshold.
            seed %= (ulong)kqbkfv.deqiby(513);
            if (seed < new decimal(kqbkfv.deqiby(514)))
            {
                // A residue modulo kqbkfv.deqiby(515) below kqbkfv.deqiby(516) triggers the XOR
                // with kqbkfv.deqiby(517).
                if (seed % (ulong)kqbkfv.deqiby(515) < (ulong)kqbkfv.deqiby(516))
                {
                    seed ^= (ulong)kqbkfv.deqiby(517);
                }

                ulong remainder = seed % (ulong)kqbkfv.deqiby(518);
                int action = kqbkef.logcsf(76);
                int route = 0;
                bool forward = false;
                while (!forward)
                {
                    route ^= kqbkfv.deqiby(432);
                    switch (route)
                    {
                        case 102:
                            route = kqbkfv.deqiby(54);
                            break;
                        case 103:
                            action = kqbkef.logcsf(76);
                            route = 0;
                            break;
                        case 104:
                            switch (action)
                            {
                                case -108:
                                    // Appends the deqibv(1842) string and compares the length with
                                    // kqbkfv.deqiby(6).
                                    if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + deqibv(1842))) >= kqbkfv.deqiby(6))
                                    {
                                        forward = true;
                                        continue;
                                    }
                                    action = kqbjry.wcfvew(106);
                                    break;
                                case -107:
                                    action = -9;
                                    break;
                                case -106:
                                    // Formats the remainder, modulo kqbkfv.deqiby(518), with the
                                    // deqibv(1856) string.
                                    text = remainder.ToString(deqibv(1856));
                                    action = -10;
                                    break;
                                case -105:
                                    // Ends the chain at step 9.
                                    return kqbkfv.deqiby(0) != 0;
                                default:
                                    route = 14;
                                    continue;
                            }
                            action ^= kqbkfv.deqiby(556);
                            route = kqbkfv.deqiby(1);
                            break;
                        case 105:
                            action ^= kqbkfv.deqiby(556);
                            route = kqbkfv.deqiby(1);
                            break;
                        default:
                            route = kqbkfv.deqiby(1);
                            break;
                    }
                }
            }

            // Passes on the seed to LicenseVerifyStep10.
            return LicenseVerifyStep10.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Tenth verify step: route key kqbkfv.deqiby(556), action key kqbkfv.deqiby(1088), successor
    /// LicenseVerifyStep11.
    /// </summary>
    internal static class LicenseVerifyStep10
    {
        internal static bool Run(ulong seed, string licenseKey, kqbkdw product)
        {
            string text = default;
            // Reduces modulo kqbkfv.deqiby(519) before the kqbkfv.deqiby(498) threshold, which is
            // the same call step 6 uses.
            seed %= (ulong)kqbkfv.deqiby(519);
            if (seed < new decimal(kqbkfv.deqiby(498)))
            {
                // A residue modulo kqbkfv.deqiby(520) below kqbkfv.deqiby(12) triggers the XOR
                // with kqbkfv.deqiby(521).
                if (seed % (ulong)kqbkfv.deqiby(520) < (ulong)kqbkfv.deqiby(12))
                {
                    seed ^= (ulong)kqbkfv.deqiby(521);
                }

                ulong remainder = seed % (ulong)kqbkfv.deqiby(522);
                int action = kqbkfv.deqiby(16);
                int route = kqbkef.logcsf(72);
                bool forward = false;
                while (!forward)
                {
                    route ^= kqbkfv.deqiby(556);
                    switch (route)
                    {
                        case -102:
                            route = -8;
                            break;
                        case -101:
                            action = kqbkfv.deqiby(16);
                            route = kqbkef.logcsf(72);
                            break;
                        case -100:
                            switch (action)
                            {
                                case 104:
                                    // Formats the remainder, modulo kqbkfv.deqiby(522), with the
                                    // deqibv(1885) string.
                                    text = remainder.ToString(deqibv(1885));
                                    action = 12;
                                    break;
                                case 105:
                                    action = kqbkfv.deqiby(54);
                                    break;
                                case 106:
                                    // Appends the deqibv(1891) string and compares the length with
                                    // kqbkfv.deqiby(6).
                                    if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + deqibv(1891))) >= kqbkfv.deqiby(6))
                                    {
                                        forward = true;
                                        continue;
                                    }
                                    action = 13;
                                    break;
                                case 107:
                                    // Ends the chain at step 10.
                                    return kqbkfv.deqiby(0) != 0;
                                default:
                                    route = -7;
                                    continue;
                            }
                            action ^= kqbkfv.deqiby(1088);
                            route = kqbkef.logcsf(61);
                            break;
                        case -99:
                            action ^= kqbkfv.deqiby(1088);
                            route = kqbkef.logcsf(61);
                            break;
                        default:
                            route = kqbkef.logcsf(61);
                            break;
                    }
                }
            }

            return LicenseVerifyStep11.Run(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Last verify step. Route and action share the key kqbkfv.deqiby(883), and control ends at
    /// kqbjwz.xkpsep.
    /// </summary>
    internal static class LicenseVerifyStep11
    {
        internal static bool Run(ulong seed, string licenseKey, kqbkdw product)
        {
            string text = default;
            // Reduces modulo kqbkfv.deqiby(523) before the kqbkfv.deqiby(40) threshold.
            seed %= (ulong)kqbkfv.deqiby(523);
            if (seed < new decimal(kqbkfv.deqiby(40)))
            {
                // A residue modulo kqbkfv.deqiby(524) below kqbkfv.deqiby(525) triggers the XOR
                // with kqbkfv.deqiby(526).
                if (seed % (ulong)kqbkfv.deqiby(524) < (ulong)kqbkfv.deqiby(525))
                {
                    seed ^= (ulong)kqbkfv.deqiby(526);
                }

                ulong remainder = seed % (ulong)kqbkfv.deqiby(527);
                int action = kqbkfv.deqiby(0);
                int route = 4;
                bool forward = false;
                while (!forward)
                {
                    route ^= kqbkfv.deqiby(883);
                    switch (route)
                    {
                        case 102:
                            route = 11;
                            break;
                        case 103:
                            action = kqbkfv.deqiby(0);
                            route = 4;
                            break;
                        case 104:
                            switch (action)
                            {
                                case 107:
                                    // Appends the deqibv(1909) string and compares the length with
                                    // kqbkfv.deqiby(6).
                                    if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + deqibv(1909))) >= kqbkfv.deqiby(6))
                                    {
                                        forward = true;
                                        continue;
                                    }
                                    action = 3;
                                    break;
                                case 108:
                                    action = 1;
                                    break;
                                case 109:
                                    // Formats the remainder, modulo kqbkfv.deqiby(527), with the
                                    // deqibv(1177) string.
                                    text = remainder.ToString(deqibv(1177));
                                    action = kqbkfv.deqiby(4);
                                    break;
                                case 110:
                                    // Ends the chain here instead of calling kqbjwz.xkpsep.
                                    return kqbkfv.deqiby(0) != 0;
                                default:
                                    route = 10;
                                    continue;
                            }
                            action ^= kqbkfv.deqiby(883);
                            route = kqbkfv.deqiby(8);
                            break;
                        case 105:
                            action ^= kqbkfv.deqiby(883);
                            route = kqbkfv.deqiby(8);
                            break;
                        default:
                            route = kqbkfv.deqiby(8);
                            break;
                    }
                }
            }

            // Returns the result of kqbjwz.xkpsep for the final seed, key and product as the
            // result of the whole chain.
            return kqbjwz.xkpsep(seed, licenseKey, product);
        }
    }
}
