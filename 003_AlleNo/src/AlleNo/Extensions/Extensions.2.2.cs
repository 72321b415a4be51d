/*
 * A license key and its license object pass through a chain of stage classes, each of which
 * reshapes a numeric seed and either answers directly or hands the seed on.
 * LicenseKeyValidator.Validate is one entry point. It starts LicenseCheckStep01 and converts any
 * exception from the chain into a LicensingException. Steps 01 to 13 each reduce the seed with
 * looked-up moduli, may XOR it, and run a switch-driven loop that either returns a boolean built
 * from a lookup or forwards to the next step; step 13 forwards to fhawii.twdsad.
 * LicenseGate.Verify is a separate void path that ends in LicenseGateStage.Apply, whose static
 * verified flag is the only state shared across calls.
 */
namespace AlleNo.Extensions
{
    using System;
    using System.Linq;
    using IronSoftware.Exceptions;
    internal static class LicenseGate
    {
        /// <summary>
        /// Runs two lookup-driven state machines over the seed and either hands seed, key and
        /// license to LicenseGateStage.Apply or returns having done nothing. It returns no value,
        /// so a caller learns the outcome only through Apply's effects. Nothing here catches
        /// exceptions: a zero divisor from a lookup raises DivideByZeroException straight to the
        /// caller.
        /// </summary>
        internal static void Verify(ulong seed, string key, fhawpe license)
        {
            int hash = 0;
            // The int from the lookup is cast through long before ulong, so a negative value
            // sign-extends into a very large divisor rather than failing. A divisor of zero
            // throws.
            seed %= (ulong)(long)fhawrd.mftaav(468);
            int state = fhawrd.mftaav(58);
            bool scramble = false;
            bool leave = false;
            // On each pass the state is XORed with one fixed mask and then switched on. Any value
            // that no case matches falls to the reset below, so the loop keeps cycling until case
            // 90 returns or case 92 or 93 sets leave.
            while (!leave)
            {
                state ^= fhawrd.mftaav(386);
                switch (state)
                {
                    case 90:
                        // When the reduced seed reaches the second threshold, Apply runs at once
                        // and the hashing machine below is skipped.
                        if (seed >= (ulong)(long)fhawrd.mftaav(469))
                        {
                            LicenseGateStage.Apply(seed, key, license);
                            return;
                        }
                        // The continue skips the reset at the loop's end, so 19 is the value the
                        // mask is applied to on the next pass.
                        state = 19;
                        continue;
                    case 91:
                        state = 20;
                        continue;
                    case 92:
                        // Leaving through this branch keeps scramble false, so the seed reaches
                        // the second machine without the XOR. Otherwise the state is replaced and
                        // the loop goes round again.
                        if (seed % (ulong)(long)fhawrd.mftaav(470) >= (ulong)(long)fhawrd.mftaav(14))
                        {
                            leave = true;
                            continue;
                        }
                        state = fhawrd.mftaav(56);
                        continue;
                    case 93:
                        // This is the only place that sets scramble, so the XOR below happens only
                        // when the loop ends through case 93.
                        scramble = true;
                        leave = true;
                        continue;
                }
                state = fhawrd.mftaav(58);
            }
            if (scramble)
            {
                seed ^= (ulong)fhawrd.mftaav(471);
            }
            // Only this remainder feeds the hash. The full seed, scrambled or not, is what Apply
            // receives.
            ulong remainder = seed % (ulong)(long)fhawrd.mftaav(472);
            int step = fhawrd.mftaav(7);
            while (true)
            {
                // Same pattern as the first loop: XOR with a mask, switch, and reset on any
                // unmatched value. The only exits are the two returns, in cases 86 and 87.
                step ^= fhawrd.mftaav(1010);
                switch (step)
                {
                    case 84:
                        // The hash is taken from the remainder formatted with a looked-up format
                        // string. It is used only inside this call, so string.GetHashCode not
                        // being fixed across processes does not matter here.
                        hash = remainder.ToString(fhawrc.mftaas(2186)).GetHashCode();
                        step = 6;
                        continue;
                    case 85:
                        step = 5;
                        continue;
                    case 86:
                        // ToArray followed by Count is just the character count of the hash digits
                        // plus a suffix. For example, a hash of -12345 contributes six characters,
                        // a leading minus sign included, before the suffix length is added. Apply
                        // runs only when the total reaches the looked-up threshold.
                        if (Enumerable.ToArray<char>(hash.ToString() + fhawrc.mftaas(2292)).Count<char>() >= fhawrd.mftaav(6))
                        {
                            LicenseGateStage.Apply(seed, key, license);
                            return;
                        }
                        step = 7;
                        continue;
                    case 87:
                        // Case 87 ends Verify without calling Apply, so the key and license are
                        // left untouched on this path.
                        return;
                }
                step = fhawrd.mftaav(7);
            }
        }
    }
    internal static class LicenseGateStage
    {
        /// <summary>
        /// Process-wide flag. It is only ever assigned while false, so once it becomes true it
        /// stays true for every later call to Apply.
        /// </summary>
        internal static bool verified;
        /// <summary>
        /// Salts the seed with the clock and tests a string built from the seed and key against the
        /// seed's own formatting. Once that test has passed in any call, later calls return
        /// immediately; otherwise the key and license go to fhawne.xuuivj.
        /// </summary>
        internal static void Apply(ulong seed, string key, fhawpe license)
        {
            // Adds 0 to 999 from the current time, so two calls with the same seed can build
            // different strings. For example, seed 1000 at millisecond 250 becomes 1250. The
            // addition is unchecked, so a seed near ulong.MaxValue wraps around.
            seed += (ulong)DateTime.Now.Millisecond;
            // The text is the seed digits, a looked-up separator, the key and a looked-up tail. A
            // null key concatenates as an empty string here, so it does not throw.
            string text = seed.ToString() + fhawrc.mftaas(2277) + key + fhawrc.mftaas(2279);
            if (!verified)
            {
                verified = text == seed.ToString(fhawrc.mftaas(2286));
            }
            if (verified)
            {
                return;
            }
            // Reached only while verified is still false, including on the call that has just
            // failed the comparison.
            fhawne.xuuivj(key, license);
        }
    }
    internal static class LicenseKeyValidator
    {
        /// <summary>
        /// Starts the step chain with a looked-up seed and returns whatever boolean the chain
        /// produces. The caller's key and license are passed through unchanged.
        /// </summary>
        public static bool Validate(string key, fhawpe license)
        {
            try
            {
                ulong start = (ulong)fhawrd.mftaav(473);
                return LicenseCheckStep01.Run(start, key, license);
            }
            catch (Exception ex)
            {
                // Every failure in the chain, including a divide-by-zero from a lookup, surfaces
                // as LicensingException with the same license object. The ?? guards against a null
                // message before Trim removes surrounding whitespace.
                throw new LicensingException(license, (ex.Message ?? "").Trim());
            }
        }
    }
    internal static class LicenseCheckStep01
    {
        /// <summary>
        /// First link of the chain, and the template for steps 02 to 13. The seed is reduced and
        /// compared with a threshold, and only seeds below it enter the state loop. Larger seeds,
        /// and loop runs that pass the length test, go to step 02 with the possibly XORed seed.
        /// </summary>
        internal static bool Run(ulong seed, string key, fhawpe license)
        {
            string text = null;
            seed %= (ulong)(long)fhawrd.mftaav(474);
            // Comparing as decimal sidesteps mixing ulong with a signed int. If the looked-up
            // threshold is negative, the branch is never taken, because the reduced seed is never
            // below zero.
            if ((decimal)seed < new decimal(fhawrd.mftaav(475)))
            {
                // A second modulus picks whether the seed gets XORed. The changed seed is what the
                // next step receives, and later steps reduce it again with their own moduli.
                if (seed % (ulong)(long)fhawrd.mftaav(476) < (ulong)(long)fhawrd.mftaav(27))
                {
                    seed ^= (ulong)fhawrd.mftaav(477);
                }
                ulong remainder = seed % (ulong)(long)fhawrd.mftaav(478);
                // Two counters drive the loop. state chooses the outer case after the XOR with the
                // mask, and selector chooses the inner case whenever state lands on 89.
                int selector = fhawpw.fkqaqy(42);
                int state = 12;
                while (true)
                {
                    state ^= fhawrd.mftaav(494);
                    bool rotate = false;
                    switch (state)
                    {
                        case 88:
                            state = 15;
                            continue;
                        case 89:
                            // The selector cases -76, -75 and -74 change selector and then set
                            // rotate, so the mask at the bottom is applied to the new value before
                            // the next pass. The default case instead moves state and skips both
                            // the rotation and the reset.
                            switch (selector)
                            {
                                case -76:
                                    selector = fhawpw.fkqaqy(45);
                                    break;
                                case -75:
                                    // text is null until case -74 has run. C# concatenates null as
                                    // empty, so an early visit measures only the suffix and cannot
                                    // throw.
                                    if (Enumerable.ToArray<char>(text + fhawrc.mftaas(2259)).Count<char>() >= fhawrd.mftaav(6))
                                    {
                                        return LicenseCheckStep02.Run(seed, key, license);
                                    }
                                    selector = -3;
                                    break;
                                case -74:
                                    // The remainder is formatted with a looked-up format string,
                                    // and only the length of the result matters to case -75.
                                    text = remainder.ToString(fhawrc.mftaas(2252));
                                    selector = -1;
                                    break;
                                case -73:
                                    // The only exit that does not continue the chain: the step's
                                    // answer is whether a fixed lookup is non-zero.
                                    return fhawrd.mftaav(0) != 0;
                                default:
                                    state = 13;
                                    continue;
                            }
                            rotate = true;
                            break;
                        case 90:
                            // Case 90 restarts the machine from its initial selector and state, as
                            // if the loop had just begun.
                            selector = fhawpw.fkqaqy(42);
                            state = 12;
                            continue;
                        case 91:
                            rotate = true;
                            break;
                    }
                    if (rotate)
                    {
                        selector ^= fhawrd.mftaav(544);
                    }
                    // A pass that sets rotate, or matches no outer case, ends by resetting state
                    // to a lookup. Only the continue branches escape this reset.
                    state = fhawrd.mftaav(16);
                }
            }
            // Reached only when the reduced seed is not below the threshold, so no loop runs and
            // the seed goes on unchanged after the reduction.
            return LicenseCheckStep02.Run(seed, key, license);
        }
    }
    internal static class LicenseCheckStep02
    {
        /// <summary>
        /// Same shape as step 01, with its own moduli, masks and case values. Only seeds below the
        /// threshold loop, and passing the length test or skipping the loop leads to step 03.
        /// </summary>
        internal static bool Run(ulong seed, string key, fhawpe license)
        {
            string text = null;
            seed %= (ulong)(long)fhawrd.mftaav(479);
            if ((decimal)seed < new decimal(fhawrd.mftaav(51)))
            {
                if (seed % (ulong)(long)fhawrd.mftaav(480) < (ulong)(long)fhawrd.mftaav(481))
                {
                    seed ^= (ulong)fhawrd.mftaav(482);
                }
                ulong remainder = seed % (ulong)(long)fhawrd.mftaav(483);
                // The machine starts at selector from a lookup and state -20. Case -74 restores
                // exactly these two values, so it acts as a restart.
                int selector = fhawrd.mftaav(40);
                int state = -20;
                while (true)
                {
                    state ^= fhawrd.mftaav(1083);
                    bool rotate = false;
                    switch (state)
                    {
                        case -75:
                            // Here the next state comes from a different lookup, fhawde.egubfd,
                            // instead of a literal. The continue means the mask is applied to it
                            // on the next pass.
                            state = fhawde.egubfd(17);
                            continue;
                        case -74:
                            selector = fhawrd.mftaav(40);
                            state = -20;
                            continue;
                        case -73:
                            switch (selector)
                            {
                                case 85:
                                    if (Enumerable.ToArray<char>(text + fhawrc.mftaas(2097)).Count<char>() >= fhawrd.mftaav(6))
                                    {
                                        return LicenseCheckStep03.Run(seed, key, license);
                                    }
                                    selector = 2;
                                    break;
                                case 86:
                                    selector = fhawrd.mftaav(20);
                                    break;
                                case 87:
                                    // Sets text for the length test in case 85. Before this runs,
                                    // the test sees only the suffix.
                                    text = remainder.ToString(fhawrc.mftaas(2082));
                                    selector = 15;
                                    break;
                                case 88:
                                    return fhawrd.mftaav(0) != 0;
                                default:
                                    state = -30;
                                    continue;
                            }
                            rotate = true;
                            break;
                        case -72:
                            rotate = true;
                            break;
                    }
                    if (rotate)
                    {
                        selector ^= fhawrd.mftaav(36);
                    }
                    // The reset value for this step comes from fhawds.jbcdob rather than fhawrd,
                    // so this step's cycling depends on that table as well.
                    state = fhawds.jbcdob(26);
                }
            }
            return LicenseCheckStep03.Run(seed, key, license);
        }
    }
    internal static class LicenseCheckStep03
    {
        /// <summary>
        /// Third link: reduces the seed, may XOR it, and when the seed is below the threshold runs
        /// a loop whose inner switch shares the outer case value -90. Success, or skipping the
        /// loop, leads to step 04.
        /// </summary>
        internal static bool Run(ulong seed, string key, fhawpe license)
        {
            string text = null;
            seed %= (ulong)(long)fhawrd.mftaav(484);
            if ((decimal)seed < new decimal(fhawrd.mftaav(485)))
            {
                if (seed % (ulong)(long)fhawrd.mftaav(11) < (ulong)(long)fhawrd.mftaav(486))
                {
                    seed ^= (ulong)fhawrd.mftaav(487);
                }
                ulong remainder = seed % (ulong)(long)fhawrd.mftaav(488);
                // The initial selector comes from fhawpw.fkqaqy, and case -88 reuses it, together
                // with state -7, to restart the machine.
                int selector = fhawpw.fkqaqy(43);
                int state = -7;
                while (true)
                {
                    state ^= fhawrd.mftaav(1010);
                    bool rotate = false;
                    switch (state)
                    {
                        case -90:
                            switch (selector)
                            {
                                case -90:
                                    text = remainder.ToString(fhawrc.mftaas(2070));
                                    selector = -13;
                                    break;
                                case -89:
                                    if (Enumerable.ToArray<char>(text + fhawrc.mftaas(2064)).Count<char>() >= fhawrd.mftaav(6))
                                    {
                                        return LicenseCheckStep04.Run(seed, key, license);
                                    }
                                    selector = -3;
                                    break;
                                case -88:
                                    // Unlike the restart, this case changes only selector. rotate
                                    // then XORs it, so the value switched on next time differs
                                    // from the looked-up one.
                                    selector = fhawpw.fkqaqy(42);
                                    break;
                                case -87:
                                    return fhawrd.mftaav(0) != 0;
                                default:
                                    state = fhawpw.fkqaqy(46);
                                    continue;
                            }
                            rotate = true;
                            break;
                        case -89:
                            state = -9;
                            continue;
                        case -88:
                            selector = fhawpw.fkqaqy(43);
                            state = -7;
                            continue;
                        case -87:
                            rotate = true;
                            break;
                    }
                    if (rotate)
                    {
                        selector ^= fhawrd.mftaav(1083);
                    }
                    // Unmatched or rotated passes reset state through IronXL.Cell.gssljf, so this
                    // step's loop also depends on that lookup.
                    state = IronXL.Cell.gssljf(75);
                }
            }
            return LicenseCheckStep04.Run(seed, key, license);
        }
    }
    internal static class LicenseCheckStep04
    {
        /// <summary>
        /// Fourth link. Even the starting state comes from a lookup, fhawds.jbcdob(20), so none of
        /// this step's first transitions are fixed literals. Success, or skipping the loop,
        /// forwards to step 05.
        /// </summary>
        internal static bool Run(ulong seed, string key, fhawpe license)
        {
            string text = null;
            seed %= (ulong)(long)fhawrd.mftaav(489);
            if ((decimal)seed < new decimal(fhawrd.mftaav(32)))
            {
                if (seed % (ulong)(long)fhawrd.mftaav(340) < (ulong)(long)fhawrd.mftaav(490))
                {
                    seed ^= (ulong)fhawrd.mftaav(491);
                }
                ulong remainder = seed % (ulong)(long)fhawrd.mftaav(492);
                int selector = fhawpw.fkqaqy(24);
                int state = fhawds.jbcdob(20);
                while (true)
                {
                    state ^= fhawrd.mftaav(1085);
                    bool rotate = false;
                    switch (state)
                    {
                        case -86:
                            state = -13;
                            continue;
                        case -85:
                            selector = fhawpw.fkqaqy(24);
                            state = fhawds.jbcdob(20);
                            continue;
                        case -84:
                            switch (selector)
                            {
                                case -84:
                                    // text is filled from the remainder here. Case -82 is the one
                                    // that measures it against the threshold.
                                    text = remainder.ToString(fhawrc.mftaas(2164));
                                    selector = -5;
                                    break;
                                case -83:
                                    selector = -8;
                                    break;
                                case -82:
                                    if (Enumerable.ToArray<char>(text + fhawrc.mftaas(2174)).Count<char>() >= fhawrd.mftaav(6))
                                    {
                                        return LicenseCheckStep05.Run(seed, key, license);
                                    }
                                    // A failed length test replaces selector with a lookup, and
                                    // the mask then rotates it before the machine continues.
                                    selector = fhawds.jbcdob(40);
                                    break;
                                case -81:
                                    return fhawrd.mftaav(0) != 0;
                                default:
                                    state = -14;
                                    continue;
                            }
                            rotate = true;
                            break;
                        case -83:
                            rotate = true;
                            break;
                    }
                    if (rotate)
                    {
                        selector ^= fhawrd.mftaav(51);
                    }
                    // Reset after rotation or a miss, through fhawds.jbcdob. The continue branches
                    // above bypass it.
                    state = fhawds.jbcdob(15);
                }
            }
            return LicenseCheckStep05.Run(seed, key, license);
        }
    }
    internal static class LicenseCheckStep05
    {
        /// <summary>
        /// Fifth link, following the same reduce, maybe-XOR, loop pattern. Its loop can only exit
        /// to step 06 or to the lookup-based false/true answer.
        /// </summary>
        internal static bool Run(ulong seed, string key, fhawpe license)
        {
            string text = null;
            seed %= (ulong)(long)fhawrd.mftaav(493);
            // The threshold lookup here is the same index that LicenseGate.Verify uses for its
            // starting state. Both calls return whatever fhawrd.mftaav(58) gives.
            if ((decimal)seed < new decimal(fhawrd.mftaav(58)))
            {
                if (seed % (ulong)(long)fhawrd.mftaav(494) < (ulong)(long)fhawrd.mftaav(406))
                {
                    seed ^= (ulong)fhawrd.mftaav(495);
                }
                ulong remainder = seed % (ulong)(long)fhawrd.mftaav(496);
                int selector = fhawds.jbcdob(19);
                int state = -25;
                while (true)
                {
                    // The loop mask and the rotation mask at the bottom both use index 514, so a
                    // rotated selector is XORed with the same value that state is.
                    state ^= fhawrd.mftaav(514);
                    bool rotate = false;
                    switch (state)
                    {
                        case -82:
                            selector = fhawds.jbcdob(19);
                            state = -25;
                            continue;
                        case -81:
                            switch (selector)
                            {
                                case -83:
                                    text = remainder.ToString(fhawrc.mftaas(2130));
                                    selector = -7;
                                    break;
                                case -82:
                                    selector = -8;
                                    break;
                                case -81:
                                    if (Enumerable.ToArray<char>(text + fhawrc.mftaas(2142)).Count<char>() >= fhawrd.mftaav(6))
                                    {
                                        return LicenseCheckStep06.Run(seed, key, license);
                                    }
                                    selector = -26;
                                    break;
                                case -80:
                                    return fhawrd.mftaav(0) != 0;
                                default:
                                    state = -8;
                                    continue;
                            }
                            rotate = true;
                            break;
                        case -80:
                            // This outer case takes its next state from fhawrh.mftabx. It
                            // continues without rotation, so the mask is applied to that value
                            // next.
                            state = fhawrh.mftabx(86);
                            continue;
                        case -79:
                            rotate = true;
                            break;
                    }
                    if (rotate)
                    {
                        selector ^= fhawrd.mftaav(514);
                    }
                    // Reset through fhawpw.fkqaqy(24), the same call that seeds step 04's
                    // selector.
                    state = fhawpw.fkqaqy(24);
                }
            }
            return LicenseCheckStep06.Run(seed, key, license);
        }
    }
    internal static class LicenseCheckStep06
    {
        /// <summary>
        /// Sixth link. The initial selector comes from fhawde.egubfd(17), and case -83 restores it
        /// together with state -27. Success, or skipping the loop, leads to step 07.
        /// </summary>
        internal static bool Run(ulong seed, string key, fhawpe license)
        {
            string text = null;
            seed %= (ulong)(long)fhawrd.mftaav(497);
            if ((decimal)seed < new decimal(fhawrd.mftaav(498)))
            {
                if (seed % (ulong)(long)fhawrd.mftaav(499) < (ulong)(long)fhawrd.mftaav(500))
                {
                    seed ^= (ulong)fhawrd.mftaav(501);
                }
                ulong remainder = seed % (ulong)(long)fhawrd.mftaav(502);
                int selector = fhawde.egubfd(17);
                int state = -27;
                while (true)
                {
                    state ^= fhawrd.mftaav(47);
                    bool rotate = false;
                    switch (state)
                    {
                        case -85:
                            switch (selector)
                            {
                                case -77:
                                    if (Enumerable.ToArray<char>(text + fhawrc.mftaas(4019)).Count<char>() >= fhawrd.mftaav(6))
                                    {
                                        return LicenseCheckStep07.Run(seed, key, license);
                                    }
                                    selector = fhawds.jbcdob(26);
                                    break;
                                case -76:
                                    // After formatting, selector becomes -26, and rotate then XORs
                                    // it before the next inner switch.
                                    text = remainder.ToString(fhawrc.mftaas(4012));
                                    selector = -26;
                                    break;
                                case -75:
                                    selector = -32;
                                    break;
                                case -74:
                                    return fhawrd.mftaav(0) != 0;
                                default:
                                    // The default inner case sets state to -26 and continues,
                                    // skipping both the rotation and the reset to
                                    // fhawop.cvoqcl(54).
                                    state = -26;
                                    continue;
                            }
                            rotate = true;
                            break;
                        case -84:
                            state = -25;
                            continue;
                        case -83:
                            selector = fhawde.egubfd(17);
                            state = -27;
                            continue;
                        case -82:
                            rotate = true;
                            break;
                    }
                    if (rotate)
                    {
                        selector ^= fhawrd.mftaav(51);
                    }
                    state = fhawop.cvoqcl(54);
                }
            }
            return LicenseCheckStep07.Run(seed, key, license);
        }
    }
    internal static class LicenseCheckStep07
    {
        /// <summary>
        /// Seventh link. Its threshold lookup shares index 485 with step 03, but it reduces with
        /// its own modulus first, so the two comparisons see different seeds.
        /// </summary>
        internal static bool Run(ulong seed, string key, fhawpe license)
        {
            string text = null;
            seed %= (ulong)(long)fhawrd.mftaav(503);
            if ((decimal)seed < new decimal(fhawrd.mftaav(485)))
            {
                if (seed % (ulong)(long)fhawrd.mftaav(504) < (ulong)(long)fhawrd.mftaav(505))
                {
                    seed ^= (ulong)fhawrd.mftaav(506);
                }
                ulong remainder = seed % (ulong)(long)fhawrd.mftaav(507);
                // Positive selector values 74 to 77 are the inner cases here. The machine enters
                // them only when state, after the index-386 mask, lands on -73.
                int selector = fhawrd.mftaav(56);
                int state = -10;
                while (true)
                {
                    state ^= fhawrd.mftaav(386);
                    bool rotate = false;
                    switch (state)
                    {
                        case -74:
                            state = -7;
                            continue;
                        case -73:
                            switch (selector)
                            {
                                case 74:
                                    // The selector that follows formatting is a lookup,
                                    // fhawrd.mftaav(43), not a literal. It is still rotated before
                                    // use.
                                    text = remainder.ToString(fhawrc.mftaas(3985));
                                    selector = fhawrd.mftaav(43);
                                    break;
                                case 75:
                                    selector = 19;
                                    break;
                                case 76:
                                    if (Enumerable.ToArray<char>(text + fhawrc.mftaas(3987)).Count<char>() >= fhawrd.mftaav(6))
                                    {
                                        return LicenseCheckStep08.Run(seed, key, license);
                                    }
                                    selector = 21;
                                    break;
                                case 77:
                                    return fhawrd.mftaav(0) != 0;
                                default:
                                    state = -9;
                                    continue;
                            }
                            rotate = true;
                            break;
                        case -72:
                            selector = fhawrd.mftaav(56);
                            state = -10;
                            continue;
                        case -71:
                            rotate = true;
                            break;
                    }
                    if (rotate)
                    {
                        selector ^= fhawrd.mftaav(31);
                    }
                    // Reset after each rotated or unmatched pass, through fhawpw.fkqaqy(46).
                    state = fhawpw.fkqaqy(46);
                }
            }
            return LicenseCheckStep08.Run(seed, key, license);
        }
    }
    internal static class LicenseCheckStep08
    {
        /// <summary>
        /// Eighth link. The starting state is itself a lookup, index 486, and case 80 returns to
        /// it. A passing length test or a seed at or above the threshold leads to step 09.
        /// </summary>
        internal static bool Run(ulong seed, string key, fhawpe license)
        {
            string text = null;
            seed %= (ulong)(long)fhawrd.mftaav(508);
            if ((decimal)seed < new decimal(fhawrd.mftaav(44)))
            {
                if (seed % (ulong)(long)fhawrd.mftaav(509) < (ulong)(long)fhawrd.mftaav(510))
                {
                    seed ^= (ulong)fhawrd.mftaav(511);
                }
                ulong remainder = seed % (ulong)(long)fhawrd.mftaav(512);
                int selector = fhawpw.fkqaqy(46);
                int state = fhawrd.mftaav(486);
                while (true)
                {
                    state ^= fhawrd.mftaav(1026);
                    bool rotate = false;
                    switch (state)
                    {
                        case 79:
                            switch (selector)
                            {
                                case -82:
                                    if (Enumerable.ToArray<char>(text + fhawrc.mftaas(4086)).Count<char>() >= fhawrd.mftaav(6))
                                    {
                                        return LicenseCheckStep09.Run(seed, key, license);
                                    }
                                    selector = -26;
                                    break;
                                case -81:
                                    // Fills text and sets the next selector from
                                    // fhawpw.fkqaqy(24), which rotate then XORs with the index-494
                                    // mask.
                                    text = remainder.ToString(fhawrc.mftaas(4067));
                                    selector = fhawpw.fkqaqy(24);
                                    break;
                                case -80:
                                    selector = -25;
                                    break;
                                case -79:
                                    return fhawrd.mftaav(0) != 0;
                                default:
                                    // The default inner case moves state to 28 and skips the
                                    // rotation. Outer case 81 similarly moves to 29.
                                    state = 28;
                                    continue;
                            }
                            rotate = true;
                            break;
                        case 80:
                            selector = fhawpw.fkqaqy(46);
                            state = fhawrd.mftaav(486);
                            continue;
                        case 81:
                            state = 29;
                            continue;
                        case 82:
                            rotate = true;
                            break;
                    }
                    if (rotate)
                    {
                        selector ^= fhawrd.mftaav(494);
                    }
                    // This step resets state to fhawrd.mftaav(6), the same lookup that serves as
                    // the length threshold in every step's test.
                    state = fhawrd.mftaav(6);
                }
            }
            return LicenseCheckStep09.Run(seed, key, license);
        }
    }
    internal static class LicenseCheckStep09
    {
        /// <summary>
        /// Ninth link, with inner cases 83 to 86 reached when state lands on -85. Success, or
        /// skipping the loop, hands over to step 10.
        /// </summary>
        internal static bool Run(ulong seed, string key, fhawpe license)
        {
            string text = null;
            seed %= (ulong)(long)fhawrd.mftaav(513);
            if ((decimal)seed < new decimal(fhawrd.mftaav(514)))
            {
                if (seed % (ulong)(long)fhawrd.mftaav(515) < (ulong)(long)fhawrd.mftaav(516))
                {
                    seed ^= (ulong)fhawrd.mftaav(517);
                }
                ulong remainder = seed % (ulong)(long)fhawrd.mftaav(518);
                int selector = fhawrd.mftaav(41);
                int state = -8;
                while (true)
                {
                    state ^= fhawrd.mftaav(514);
                    bool rotate = false;
                    switch (state)
                    {
                        case -85:
                            switch (selector)
                            {
                                case 83:
                                    // Formatting sets text, and selector becomes 13 before the
                                    // rotation with the index-1085 mask.
                                    text = remainder.ToString(fhawrc.mftaas(4052));
                                    selector = 13;
                                    break;
                                case 84:
                                    if (Enumerable.ToArray<char>(text + fhawrc.mftaas(4054)).Count<char>() >= fhawrd.mftaav(6))
                                    {
                                        return LicenseCheckStep10.Run(seed, key, license);
                                    }
                                    selector = 15;
                                    break;
                                case 85:
                                    selector = fhawrd.mftaav(20);
                                    break;
                                case 86:
                                    return fhawrd.mftaav(0) != 0;
                                default:
                                    state = -5;
                                    continue;
                            }
                            rotate = true;
                            break;
                        case -84:
                            // This outer case jumps to a state looked up from fhawds.jbcdob(40),
                            // which the mask then transforms on the next pass.
                            state = fhawds.jbcdob(40);
                            continue;
                        case -83:
                            selector = fhawrd.mftaav(41);
                            state = -8;
                            continue;
                        case -82:
                            rotate = true;
                            break;
                    }
                    if (rotate)
                    {
                        selector ^= fhawrd.mftaav(1085);
                    }
                    state = fhawds.jbcdob(28);
                }
            }
            return LicenseCheckStep10.Run(seed, key, license);
        }
    }
    internal static class LicenseCheckStep10
    {
        /// <summary>
        /// Tenth link. The initial state comes from fhawop.cvoqcl(49), and case -72 restores it
        /// along with the selector from index 66. Success leads to step 11.
        /// </summary>
        internal static bool Run(ulong seed, string key, fhawpe license)
        {
            string text = null;
            seed %= (ulong)(long)fhawrd.mftaav(519);
            if ((decimal)seed < new decimal(fhawrd.mftaav(498)))
            {
                if (seed % (ulong)(long)fhawrd.mftaav(520) < (ulong)(long)fhawrd.mftaav(12))
                {
                    seed ^= (ulong)fhawrd.mftaav(521);
                }
                ulong remainder = seed % (ulong)(long)fhawrd.mftaav(522);
                int selector = fhawrd.mftaav(66);
                int state = fhawop.cvoqcl(49);
                while (true)
                {
                    state ^= fhawrd.mftaav(544);
                    bool rotate = false;
                    switch (state)
                    {
                        case -74:
                            switch (selector)
                            {
                                case 75:
                                    if (Enumerable.ToArray<char>(text + fhawrc.mftaas(4043)).Count<char>() >= fhawrd.mftaav(6))
                                    {
                                        return LicenseCheckStep11.Run(seed, key, license);
                                    }
                                    // A failed length test sets selector from index 1033, which is
                                    // then rotated with the index-494 mask.
                                    selector = fhawrd.mftaav(1033);
                                    break;
                                case 76:
                                    selector = 27;
                                    break;
                                case 77:
                                    text = remainder.ToString(fhawrc.mftaas(3876));
                                    selector = 28;
                                    break;
                                case 78:
                                    return fhawrd.mftaav(0) != 0;
                                default:
                                    state = -14;
                                    continue;
                            }
                            rotate = true;
                            break;
                        case -73:
                            state = -3;
                            continue;
                        case -72:
                            selector = fhawrd.mftaav(66);
                            state = fhawop.cvoqcl(49);
                            continue;
                        case -71:
                            rotate = true;
                            break;
                    }
                    if (rotate)
                    {
                        selector ^= fhawrd.mftaav(494);
                    }
                    // Reset after rotation or a miss, through fhawpw.fkqaqy(42). Outer case -73
                    // avoids it by continuing with -3.
                    state = fhawpw.fkqaqy(42);
                }
            }
            return LicenseCheckStep11.Run(seed, key, license);
        }
    }
    internal static class LicenseCheckStep11
    {
        /// <summary>
        /// Eleventh link. It starts with selector from fhawop.cvoqcl(54) and state -29, the pair
        /// that case -82 restores. A passing length test leads to step 12.
        /// </summary>
        internal static bool Run(ulong seed, string key, fhawpe license)
        {
            string text = null;
            seed %= (ulong)(long)fhawrd.mftaav(523);
            if ((decimal)seed < new decimal(fhawrd.mftaav(40)))
            {
                if (seed % (ulong)(long)fhawrd.mftaav(524) < (ulong)(long)fhawrd.mftaav(525))
                {
                    seed ^= (ulong)fhawrd.mftaav(526);
                }
                ulong remainder = seed % (ulong)(long)fhawrd.mftaav(527);
                int selector = fhawop.cvoqcl(54);
                int state = -29;
                while (true)
                {
                    state ^= fhawrd.mftaav(1084);
                    bool rotate = false;
                    switch (state)
                    {
                        case -83:
                            switch (selector)
                            {
                                case -76:
                                    selector = -31;
                                    break;
                                case -75:
                                    // Fills text from the remainder. The next selector is -29,
                                    // which rotate then XORs with the index-51 mask.
                                    text = remainder.ToString(fhawrc.mftaas(3881));
                                    selector = -29;
                                    break;
                                case -74:
                                    if (Enumerable.ToArray<char>(text + fhawrc.mftaas(3856)).Count<char>() >= fhawrd.mftaav(6))
                                    {
                                        return LicenseCheckStep12.Run(seed, key, license);
                                    }
                                    selector = -30;
                                    break;
                                case -73:
                                    return fhawrd.mftaav(0) != 0;
                                default:
                                    state = -3;
                                    continue;
                            }
                            rotate = true;
                            break;
                        case -82:
                            selector = fhawop.cvoqcl(54);
                            state = -29;
                            continue;
                        case -81:
                            // This outer case takes its next state from fhawpw.fkqaqy(42) and
                            // continues, so the rotation is skipped.
                            state = fhawpw.fkqaqy(42);
                            continue;
                        case -80:
                            rotate = true;
                            break;
                    }
                    if (rotate)
                    {
                        selector ^= fhawrd.mftaav(51);
                    }
                    state = fhawpw.fkqaqy(45);
                }
            }
            return LicenseCheckStep12.Run(seed, key, license);
        }
    }
    internal static class LicenseCheckStep12
    {
        /// <summary>
        /// Twelfth link. Inner cases 87 to 90 run when state lands on 77, and the step forwards to
        /// step 13 on success or when the seed is not below the threshold.
        /// </summary>
        internal static bool Run(ulong seed, string key, fhawpe license)
        {
            string text = null;
            seed %= (ulong)(long)fhawrd.mftaav(528);
            if ((decimal)seed < new decimal(fhawrd.mftaav(35)))
            {
                // The XOR decision compares with the lookup at index 58, so the same value also
                // acts as a bound in LicenseGate and step 05.
                if (seed % (ulong)(long)fhawrd.mftaav(529) < (ulong)(long)fhawrd.mftaav(58))
                {
                    seed ^= (ulong)fhawrd.mftaav(530);
                }
                ulong remainder = seed % (ulong)(long)fhawrd.mftaav(531);
                int selector = fhawrd.mftaav(5);
                int state = 29;
                while (true)
                {
                    state ^= fhawrd.mftaav(1042);
                    bool rotate = false;
                    switch (state)
                    {
                        case 76:
                            selector = fhawrd.mftaav(5);
                            state = 29;
                            continue;
                        case 77:
                            switch (selector)
                            {
                                case 87:
                                    selector = fhawrd.mftaav(40);
                                    break;
                                case 88:
                                    // Formats the remainder into text and moves selector to 3
                                    // before rotation with the index-36 mask.
                                    text = remainder.ToString(fhawrc.mftaas(3855));
                                    selector = 3;
                                    break;
                                case 89:
                                    if (Enumerable.ToArray<char>(text + fhawrc.mftaas(3849)).Count<char>() >= fhawrd.mftaav(6))
                                    {
                                        return LicenseCheckStep13.Run(seed, key, license);
                                    }
                                    selector = 0;
                                    break;
                                case 90:
                                    return fhawrd.mftaav(0) != 0;
                                default:
                                    state = 30;
                                    continue;
                            }
                            rotate = true;
                            break;
                        case 78:
                            state = 28;
                            continue;
                        case 79:
                            rotate = true;
                            break;
                    }
                    if (rotate)
                    {
                        selector ^= fhawrd.mftaav(36);
                    }
                    // This step's reset lookup is index 655. It applies only to passes that
                    // neither continued nor returned.
                    state = fhawrd.mftaav(655);
                }
            }
            return LicenseCheckStep13.Run(seed, key, license);
        }
    }
    internal static class LicenseCheckStep13
    {
        /// <summary>
        /// Last link. It keeps the same pattern, but on success, or when the reduced seed is not
        /// below the threshold, it hands the seed, key and license to fhawii.twdsad instead of
        /// another step, and that call's result becomes Validate's result.
        /// </summary>
        internal static bool Run(ulong seed, string key, fhawpe license)
        {
            string text = null;
            seed %= (ulong)(long)fhawrd.mftaav(532);
            if ((decimal)seed < new decimal(fhawrd.mftaav(533)))
            {
                if (seed % (ulong)(long)fhawrd.mftaav(534) < (ulong)(long)fhawrd.mftaav(57))
                {
                    seed ^= (ulong)fhawrd.mftaav(535);
                }
                ulong remainder = seed % (ulong)(long)fhawrd.mftaav(536);
                int selector = fhawrd.mftaav(6);
                int state = -3;
                while (true)
                {
                    state ^= fhawrd.mftaav(544);
                    bool rotate = false;
                    switch (state)
                    {
                        case -76:
                            selector = fhawrd.mftaav(6);
                            state = -3;
                            continue;
                        case -75:
                            state = -1;
                            continue;
                        case -74:
                            switch (selector)
                            {
                                case 89:
                                    // As in every step, text may still be null here if case 90 has
                                    // not run, and only the suffix length is then measured.
                                    if (Enumerable.ToArray<char>(text + fhawrc.mftaas(3938)).Count<char>() >= fhawrd.mftaav(6))
                                    {
                                        return fhawii.twdsad(seed, key, license);
                                    }
                                    selector = 5;
                                    break;
                                case 90:
                                    text = remainder.ToString(fhawrc.mftaas(3935));
                                    selector = 0;
                                    break;
                                case 91:
                                    selector = 2;
                                    break;
                                case 92:
                                    // The alternative answer: non-zero at lookup index 0 means
                                    // true, and this also ends the chain.
                                    return fhawrd.mftaav(0) != 0;
                                default:
                                    state = fhawpw.fkqaqy(45);
                                    continue;
                            }
                            rotate = true;
                            break;
                        case -73:
                            rotate = true;
                            break;
                    }
                    if (rotate)
                    {
                        selector ^= fhawrd.mftaav(1085);
                    }
                    // Reset through fhawpw.fkqaqy(42), the same call step 10 uses. Outer case -75
                    // avoids it by continuing with -1.
                    state = fhawpw.fkqaqy(42);
                }
            }
            // Seeds at or above this step's threshold skip the loop and reach fhawii.twdsad
            // directly, with the seed as reduced here.
            return fhawii.twdsad(seed, key, license);
        }
    }
}
