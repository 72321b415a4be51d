/*
 * Two chains of static stages pass a ulong seed, a source string and an ldygwm context from one
 * stage to the next. The relay chain runs SeedRelayStage1 to SeedRelayStage8 and then
 * SeedRelayFinal, and returns nothing. Each relay stage reduces the seed modulo a value from
 * ldygyl.efufku, runs XOR-driven dispatch loops that may change the seed or return early, and then
 * calls the next stage. SeedRelayFinal decides whether ldygun.cvlqzo runs. The check chain starts
 * in ldygpd.spurqu, passes through SeedCheckStage1 to SeedCheckStage6 and returns the bool from
 * ldygpk.ovhnwh or from an early return; the static SeedRelayFinal.bypassed flag is the only
 * shared state.
 */
namespace AlleNo.Extensions {
    using System;
    using System.Linq;

    /// <summary>
    /// First relay stage; its Forward is the entry point of the relay chain and hands the seed,
    /// unchanged or XORed, to SeedRelayStage2 unless a dispatch case returns first.
    /// </summary>
    internal static class SeedRelayStage1 {
        /// <summary>
        /// Works in two phases: a scan loop that may set passOn or XOR the seed, then, only when
        /// passOn is still false, a step loop that either sets passOn or returns before the next
        /// stage is reached.
        /// </summary>
        internal static void Forward(ulong seed, string source, ldygwm context) {
            int hash = 0;
            bool passOn = false;
            // The seed is reduced modulo a looked-up value, so later comparisons work on a bounded
            // number; a lookup of zero would throw DivideByZeroException here.
            seed %= (ulong)ldygyl.efufku(435);
            // Starting value of the scan state machine; it is never used directly, because the
            // loop XORs it with a key before the first switch.
            int state = IronXL.RangeColumn.qibusk(128);
            bool scanning = true;
            // The loop repeats until a case clears scanning. Because state is XORed with the same
            // key on every pass, the literal assigned in a case (for example -242) is not the next
            // case taken; the case taken is that literal XOR the key.
            while (scanning) {
                // The key comes from ldygyl.efufku(1104) on every pass, so every transition
                // depends on that lookup staying constant during the loop.
                state ^= ldygyl.efufku(1104);
                switch (state) {
                    // When the reduced seed reaches the threshold, passOn is set and both loops
                    // are skipped, so the seed goes to Stage2 unchanged from the modulo step.
                    case -123:
                        if (seed >= (ulong)ldygyl.efufku(436)) {
                            passOn = true;
                            scanning = false;
                        } else
                            state = -242;
                        // Below the threshold, the encoded state -242 selects the next case after
                        // the XOR on the following pass.
                        break;
                    case -122:
                        // Ends the scan without setting passOn when the seed's remainder reaches
                        // the bound; the step loop then runs.
                        if (seed % (ulong)ldygyl.efufku(437) >= (ulong)ldygyl.efufku(6))
                            scanning = false;
                        else
                            state = -256;
                        break;
                    case -121:
                        // Assigns another encoded start value, so this case only redirects control
                        // and changes no data.
                        state = IronXL.RangeColumn.qibusk(127);
                        break;
                    case -120:
                        // This branch is the only one in the scan that changes the seed; the XORed
                        // value is what later stages receive if the step loop lets control
                        // continue.
                        seed ^= (ulong)ldygyl.efufku(438);
                        scanning = false;
                        break;
                    default:
                        // Any state that matches no case restarts the machine from its initial
                        // value instead of falling out of the loop.
                        state = IronXL.RangeColumn.qibusk(128);
                        break;
                }
            }
            // The step phase runs only when the scan ended without setting passOn.
            if (!passOn) {
                // remainder is computed once from the seed as it stands after the scan, and the
                // loop only formats it; the seed itself is not changed here.
                ulong remainder = seed % (ulong)ldygyl.efufku(439);
                int step = ldygyl.efufku(675);
                // The loop ends only by setting passOn, which leads on to Stage2, or through case
                // 134, which returns and cuts off every later relay stage.
                while (!passOn) {
                    // Same XOR scheme as the scan loop, with its own key, so the literals 253, 248
                    // and 254 are encoded case selectors.
                    step ^= ldygyl.efufku(1011);
                    switch (step) {
                        case 131:
                            // Counting the chars of the array gives the string's length.
                            // hash.ToString() is never empty: it is "0" while hash is still 0, and
                            // for a hash of -123456 it gives "-123456", 7 chars, before the
                            // looked-up suffix is added.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + ldygyk.efufkr(2543))) >= ldygyl.efufku(6))
                                passOn = true;
                            else
                                step = 253;
                            break;
                        case 132:
                            // Fills hash from the formatted remainder. On .NET Core, string hash
                            // codes are randomized per process, so the length checked in case 131
                            // can differ from one run to the next.
                            hash = remainder.ToString(ldygyk.efufkr(2528)).GetHashCode();
                            step = 248;
                            break;
                        case 133:
                            step = 254;
                            break;
                        case 134:
                            // Returning here ends the relay chain without reaching SeedRelayFinal,
                            // so ldygun.cvlqzo is not called on this path.
                            return;
                        default:
                            // An unmatched step restarts the step machine from its looked-up start
                            // value.
                            step = ldygyl.efufku(675);
                            break;
                    }
                }
            }
            // Reached only after passOn is set, either by the threshold test in the scan or by the
            // length test in the step loop.
            SeedRelayStage2.Forward(seed, source, context);
        }
    }

    /// <summary>
    /// Second relay stage; its control flow is shaped like Stage1's but uses its own modulus,
    /// thresholds, keys and encoded case numbers.
    /// </summary>
    internal static class SeedRelayStage2 {
        internal static void Forward(ulong seed, string source, ldygwm context) {
            int hash = 0;
            bool passOn = false;
            // Reduces the seed again. The incoming value is already below Stage1's modulus, so
            // this bounds it further only when this modulus is smaller.
            seed %= (ulong)ldygyl.efufku(440);
            int state = ldygyl.efufku(1094);
            bool scanning = true;
            while (scanning) {
                // The key here is ldygyl.efufku(515), so encoded literals such as 246 and 249 map
                // to cases only through this key.
                state ^= ldygyl.efufku(515);
                switch (state) {
                    case 133:
                        // Reaching this threshold sets passOn and skips the step loop, handing the
                        // reduced seed straight to Stage3.
                        if (seed >= (ulong)ldygyl.efufku(441)) {
                            passOn = true;
                            scanning = false;
                        } else
                            state = ldygyl.efufku(326);
                        break;
                    case 134:
                        if (seed % (ulong)ldygyl.efufku(442) >= (ulong)ldygyl.efufku(12))
                            scanning = false;
                        else
                            state = 246;
                        break;
                    case 135:
                        state = 249;
                        break;
                    case 136:
                        // XORs the seed and ends the scan, leaving passOn false, so the step loop
                        // still decides whether Stage3 runs.
                        seed ^= (ulong)ldygyl.efufku(443);
                        scanning = false;
                        break;
                    default:
                        state = ldygyl.efufku(1094);
                        break;
                }
            }
            if (!passOn) {
                // The remainder uses a different modulus from the stage's other lookups; only its
                // formatted form is used, as input to the hash.
                ulong remainder = seed % (ulong)ldygyl.efufku(171);
                int step = ldygyl.efufku(593);
                while (!passOn) {
                    step ^= ldygyl.efufku(1015);
                    switch (step) {
                        case 133:
                            // In this stage the hash is computed in case 133, which comes before
                            // the length test in case 134 in the case list.
                            hash = remainder.ToString(ldygyk.efufkr(2534)).GetHashCode();
                            step = 249;
                            break;
                        case 134:
                            // The length test passes once the string made from hash and the suffix
                            // has at least the looked-up number of chars; otherwise the encoded
                            // step 247 loops back.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + ldygyk.efufkr(2532))) >= ldygyl.efufku(6))
                                passOn = true;
                            else
                                step = 247;
                            break;
                        case 135:
                            step = 248;
                            break;
                        case 136:
                            // Early exit that skips Stage3 through SeedRelayFinal.
                            return;
                        default:
                            step = ldygyl.efufku(593);
                            break;
                    }
                }
            }
            // Forwards the seed as left by the modulo step and, possibly, the XOR in case 136.
            SeedRelayStage3.Forward(seed, source, context);
        }
    }

    /// <summary>
    /// Third relay stage; here the scan's start value comes from ConditionalFormatting.kvogft and
    /// its cases are numbered from -122 to -119.
    /// </summary>
    internal static class SeedRelayStage3 {
        internal static void Forward(ulong seed, string source, ldygwm context) {
            int hash = 0;
            bool passOn = false;
            seed %= (ulong)ldygyl.efufku(444);
            // The negative case numbers show that this start value XORed with the key from
            // ldygyl.efufku(1015) gives a negative int.
            int state = IronXL.Formatting.ConditionalFormatting.kvogft(88);
            bool scanning = true;
            while (scanning) {
                state ^= ldygyl.efufku(1015);
                switch (state) {
                    case -122:
                        state = -7;
                        break;
                    case -121:
                        if (seed % (ulong)ldygyl.efufku(446) >= (ulong)ldygyl.efufku(14))
                            scanning = false;
                        else
                            state = -10;
                        break;
                    case -120:
                        // The threshold test sits in case -120 here. Meeting it sets passOn, so
                        // the seed skips the step loop.
                        if (seed >= (ulong)ldygyl.efufku(445)) {
                            passOn = true;
                            scanning = false;
                        } else
                            state = -8;
                        break;
                    case -119:
                        // Seed XOR in case -119; as in the earlier stages, the scan ends without
                        // passOn.
                        seed ^= (ulong)ldygyl.efufku(447);
                        scanning = false;
                        break;
                    default:
                        state = IronXL.Formatting.ConditionalFormatting.kvogft(88);
                        break;
                }
            }
            if (!passOn) {
                // remainder is taken after the possible XOR above, so the XOR changes what gets
                // hashed.
                ulong remainder = seed % (ulong)ldygyl.efufku(448);
                int step = ldygyl.efufku(1093);
                while (!passOn) {
                    step ^= ldygyl.efufku(1096);
                    switch (step) {
                        case 131:
                            step = 255;
                            break;
                        case 132:
                            // Length test on hash's text plus a looked-up suffix. If the hash has
                            // not yet been computed, the text is "0", one char long.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + ldygyk.efufkr(2076))) >= ldygyl.efufku(6))
                                passOn = true;
                            else
                                step = 250;
                            break;
                        case 133:
                            hash = remainder.ToString(ldygyk.efufkr(2069)).GetHashCode();
                            step = ldygyl.efufku(326);
                            break;
                        case 134:
                            // Returns before Stage4, ending the relay chain on this path.
                            return;
                        default:
                            step = ldygyl.efufku(1093);
                            break;
                    }
                }
            }
            SeedRelayStage4.Forward(seed, source, context);
        }
    }

    /// <summary>
    /// Fourth relay stage, with scan cases 127 to 130 and the start value from ldygyl.efufku(1092).
    /// </summary>
    internal static class SeedRelayStage4 {
        internal static void Forward(ulong seed, string source, ldygwm context) {
            int hash = 0;
            bool passOn = false;
            seed %= (ulong)ldygyl.efufku(449);
            int state = ldygyl.efufku(1092);
            bool scanning = true;
            while (scanning) {
                state ^= ldygyl.efufku(1090);
                switch (state) {
                    case 127:
                        // The remainder test here is in case 127. It ends the scan without passOn,
                        // so the step loop decides whether the chain continues.
                        if (seed % (ulong)ldygyl.efufku(451) >= (ulong)ldygyl.efufku(7))
                            scanning = false;
                        else
                            state = 255;
                        break;
                    case 128:
                        state = 253;
                        break;
                    case 129:
                        // Threshold test. A seed at or above the looked-up bound goes to Stage5
                        // without the step loop.
                        if (seed >= (ulong)ldygyl.efufku(450)) {
                            passOn = true;
                            scanning = false;
                        } else
                            state = ldygyl.efufku(5);
                        break;
                    case 130:
                        seed ^= (ulong)ldygyl.efufku(452);
                        scanning = false;
                        break;
                    default:
                        state = ldygyl.efufku(1092);
                        break;
                }
            }
            if (!passOn) {
                // Modulus for the formatted remainder in this stage's step loop.
                ulong remainder = seed % (ulong)ldygyl.efufku(453);
                int step = ldygyl.efufku(46);
                while (!passOn) {
                    step ^= ldygyl.efufku(448);
                    switch (step) {
                        case 127:
                            step = 246;
                            break;
                        case 128:
                            hash = remainder.ToString(ldygyk.efufkr(2059)).GetHashCode();
                            step = ldygyl.efufku(28);
                            break;
                        case 129:
                            // The hash's digit count plus the suffix length must reach the
                            // looked-up bound for passOn to be set.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + ldygyk.efufkr(2057))) >= ldygyl.efufku(6))
                                passOn = true;
                            else
                                step = 11;
                            break;
                        case 130:
                            // Early return that skips Stage5 and all later relay stages.
                            return;
                        default:
                            step = ldygyl.efufku(46);
                            break;
                    }
                }
            }
            SeedRelayStage5.Forward(seed, source, context);
        }
    }

    /// <summary>
    /// Fifth relay stage. Its scan cases run from -138 to -135, and both its start value and one
    /// transition come from other classes' lookup methods.
    /// </summary>
    internal static class SeedRelayStage5 {
        internal static void Forward(ulong seed, string source, ldygwm context) {
            int hash = 0;
            bool passOn = false;
            seed %= (ulong)ldygyl.efufku(454);
            int state = IronXL.Formatting.ConditionalFormatting.kvogft(96);
            bool scanning = true;
            while (scanning) {
                state ^= ldygyl.efufku(1105);
                switch (state) {
                    case -138:
                        // A high reduced seed sets passOn and bypasses the step loop, as in the
                        // earlier stages.
                        if (seed >= (ulong)ldygyl.efufku(455)) {
                            passOn = true;
                            scanning = false;
                        } else
                            state = IronXL.RangeColumn.qibusk(123);
                        break;
                    case -137:
                        // The bound compared against the remainder here is ldygyl.efufku(46), not
                        // the (6) used in most other stages.
                        if (seed % (ulong)ldygyl.efufku(456) >= (ulong)ldygyl.efufku(46))
                            scanning = false;
                        else
                            state = -2;
                        break;
                    case -136:
                        state = -1;
                        break;
                    case -135:
                        // The only change to the seed in this stage; the scan ends and the step
                        // loop runs.
                        seed ^= (ulong)ldygyl.efufku(457);
                        scanning = false;
                        break;
                    default:
                        state = IronXL.Formatting.ConditionalFormatting.kvogft(96);
                        break;
                }
            }
            if (!passOn) {
                ulong remainder = seed % (ulong)ldygyl.efufku(458);
                int step = ldygyl.efufku(5);
                while (!passOn) {
                    step ^= ldygyl.efufku(1096);
                    switch (step) {
                        case 126:
                            // The formatted remainder is hashed in case 126; the length test in
                            // case 128 reads hash.
                            hash = remainder.ToString(ldygyk.efufkr(2050)).GetHashCode();
                            step = 252;
                            break;
                        case 127:
                            step = ldygyl.efufku(6);
                            break;
                        case 128:
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + ldygyk.efufkr(2048))) >= ldygyl.efufku(6))
                                passOn = true;
                            else
                                step = 253;
                            break;
                        case 129:
                            // Returns without calling Stage6.
                            return;
                        default:
                            step = ldygyl.efufku(5);
                            break;
                    }
                }
            }
            SeedRelayStage6.Forward(seed, source, context);
        }
    }

    /// <summary>
    /// Sixth relay stage. The scan starts from ldygyl.efufku(8), and its step loop uses negative
    /// case numbers.
    /// </summary>
    internal static class SeedRelayStage6 {
        internal static void Forward(ulong seed, string source, ldygwm context) {
            int hash = 0;
            bool passOn = false;
            seed %= (ulong)ldygyl.efufku(459);
            int state = ldygyl.efufku(8);
            bool scanning = true;
            while (scanning) {
                state ^= ldygyl.efufku(1003);
                switch (state) {
                    case 127:
                        state = 251;
                        break;
                    case 128:
                        // The remainder check ends the scan without passOn when the remainder
                        // reaches its bound.
                        if (seed % (ulong)ldygyl.efufku(461) >= (ulong)ldygyl.efufku(7))
                            scanning = false;
                        else
                            state = ldygyl.efufku(4);
                        break;
                    case 129:
                        // Meeting this threshold makes the step loop unnecessary for this stage.
                        if (seed >= (ulong)ldygyl.efufku(460)) {
                            passOn = true;
                            scanning = false;
                        } else
                            state = 4;
                        break;
                    case 130:
                        // XORs the seed before the step loop runs.
                        seed ^= (ulong)ldygyl.efufku(462);
                        scanning = false;
                        break;
                    default:
                        state = ldygyl.efufku(8);
                        break;
                }
            }
            if (!passOn) {
                ulong remainder = seed % (ulong)ldygyl.efufku(463);
                // The step machine's start comes from ConditionalFormatting.kvogft(83); XORed with
                // its key it gives the negative cases below.
                int step = IronXL.Formatting.ConditionalFormatting.kvogft(83);
                while (!passOn) {
                    step ^= ldygyl.efufku(1090);
                    switch (step) {
                        case -122:
                            // Hashes the formatted remainder in case -122; the length test then
                            // runs in case -120.
                            hash = remainder.ToString(ldygyk.efufkr(2105)).GetHashCode();
                            step = -11;
                            break;
                        case -121:
                            step = -6;
                            break;
                        case -120:
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + ldygyk.efufkr(2111))) >= ldygyl.efufku(6))
                                passOn = true;
                            else
                                step = -12;
                            break;
                        case -119:
                            // Returns here, ending the relay chain before SeedRelayFinal.
                            return;
                        default:
                            step = IronXL.Formatting.ConditionalFormatting.kvogft(83);
                            break;
                    }
                }
            }
            // Forwards to Stage7 after passOn is set.
            SeedRelayStage7.Forward(seed, source, context);
        }
    }

    /// <summary>
    /// Seventh relay stage, with the threshold test first in its case list and a step machine
    /// started from WorkSheet.dpdddx(75).
    /// </summary>
    internal static class SeedRelayStage7 {
        internal static void Forward(ulong seed, string source, ldygwm context) {
            int hash = 0;
            bool passOn = false;
            seed %= (ulong)ldygyl.efufku(464);
            int state = ldygyl.efufku(1094);
            bool scanning = true;
            while (scanning) {
                state ^= ldygyl.efufku(1105);
                switch (state) {
                    case 124:
                        // Threshold test. Meeting it sends the seed to Stage8 with no further work
                        // in this stage.
                        if (seed >= (ulong)ldygyl.efufku(465)) {
                            passOn = true;
                            scanning = false;
                        } else
                            state = ldygyl.efufku(1093);
                        break;
                    case 125:
                        state = 250;
                        break;
                    case 126:
                        // The remainder comparison ends the scan, leaving the step loop to run.
                        if (seed % (ulong)ldygyl.efufku(466) >= (ulong)ldygyl.efufku(6))
                            scanning = false;
                        else
                            state = 248;
                        break;
                    case 127:
                        // XOR of the seed, the last change to it in this stage.
                        seed ^= (ulong)ldygyl.efufku(467);
                        scanning = false;
                        break;
                    default:
                        state = ldygyl.efufku(1094);
                        break;
                }
            }
            if (!passOn) {
                // Modulus lookup 388 is reused from another index range; it only limits the value
                // being hashed.
                ulong remainder = seed % (ulong)ldygyl.efufku(388);
                int step = IronXL.WorkSheet.dpdddx(75);
                while (!passOn) {
                    step ^= ldygyl.efufku(1060);
                    switch (step) {
                        case -136:
                            step = -8;
                            break;
                        case -135:
                            // Length test in case -135. The hash must be set in case -134 first
                            // for it to reflect the remainder.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + ldygyk.efufkr(2096))) >= ldygyl.efufku(6))
                                passOn = true;
                            else
                                step = -5;
                            break;
                        case -134:
                            hash = remainder.ToString(ldygyk.efufkr(2089)).GetHashCode();
                            step = -7;
                            break;
                        case -133:
                            // Early return out of the relay chain.
                            return;
                        default:
                            step = IronXL.WorkSheet.dpdddx(75);
                            break;
                    }
                }
            }
            SeedRelayStage8.Forward(seed, source, context);
        }
    }

    /// <summary>
    /// Eighth and last numbered relay stage; after it the seed reaches SeedRelayFinal.
    /// </summary>
    internal static class SeedRelayStage8 {
        internal static void Forward(ulong seed, string source, ldygwm context) {
            int hash = 0;
            bool passOn = false;
            seed %= (ulong)ldygyl.efufku(468);
            int state = ldygyl.efufku(1101);
            bool scanning = true;
            while (scanning) {
                state ^= ldygyl.efufku(778);
                switch (state) {
                    case 125:
                        // The remainder test ends the scan without passOn; the next encoded state
                        // otherwise comes from lookup 41.
                        if (seed % (ulong)ldygyl.efufku(470) >= (ulong)ldygyl.efufku(14))
                            scanning = false;
                        else
                            state = ldygyl.efufku(41);
                        break;
                    case 126:
                        state = 244;
                        break;
                    case 127:
                        // Threshold test. A high seed goes to SeedRelayFinal without running the
                        // step loop.
                        if (seed >= (ulong)ldygyl.efufku(469)) {
                            passOn = true;
                            scanning = false;
                        } else
                            state = 247;
                        break;
                    case 128:
                        // XORs the seed; this is the last change to it before SeedRelayFinal adds
                        // the millisecond.
                        seed ^= (ulong)ldygyl.efufku(471);
                        scanning = false;
                        break;
                    default:
                        state = ldygyl.efufku(1101);
                        break;
                }
            }
            if (!passOn) {
                ulong remainder = seed % (ulong)ldygyl.efufku(472);
                int step = ldygyl.efufku(54);
                while (!passOn) {
                    step ^= ldygyl.efufku(1106);
                    switch (step) {
                        case 136:
                            step = 13;
                            break;
                        case 137:
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + ldygyk.efufkr(2095))) >= ldygyl.efufku(6))
                                passOn = true;
                            else
                                step = 14;
                            break;
                        case 138:
                            // Hashes the formatted remainder; the length test then runs in case
                            // 137.
                            hash = remainder.ToString(ldygyk.efufkr(2081)).GetHashCode();
                            step = 12;
                            break;
                        case 139:
                            // Returning here is the last place in the relay chain where
                            // ldygun.cvlqzo can be skipped by an early exit.
                            return;
                        default:
                            step = ldygyl.efufku(54);
                            break;
                    }
                }
            }
            // Hands off to the final stage, which alone decides whether ldygun.cvlqzo runs.
            SeedRelayFinal.Forward(seed, source, context);
        }
    }

    /// <summary>
    /// End of the relay chain: it mixes in the clock, updates the latch and either returns or calls
    /// ldygun.cvlqzo with the original source and context.
    /// </summary>
    internal static class SeedRelayFinal {
        /// <summary>
        /// Static latch shared by every call. Forward never sets it back to false, so once it is
        /// true this method returns early every time.
        /// </summary>
        internal static bool bypassed;

        internal static void Forward(ulong seed, string source, ldygwm context) {
            // Adds the current millisecond (0 to 999); a seed of 5 at millisecond 250 becomes 255.
            // In an unchecked context the addition wraps past ulong.MaxValue.
            seed += (ulong)DateTime.Now.Millisecond;
            // marker is the seed's default decimal text with the source between two looked-up
            // strings, so it changes with both the seed and the source.
            var marker = seed.ToString() + ldygyk.efufkr(2087) + source + ldygyk.efufkr(2085);
            // The comparison runs only while the latch is false, so a true result is never
            // overwritten by a later mismatch.
            if (false == bypassed)
                bypassed = marker == seed.ToString(ldygyk.efufkr(2140));
            if (bypassed)
                return;
            // Reached only while the latch is false. The source and context are passed on exactly
            // as they entered Stage1.
            ldygun.cvlqzo(source, context);
        }
    }

    /// <summary>
    /// Entry point of the check chain; it starts the seed from a lookup and converts failures into
    /// a licensing exception.
    /// </summary>
    internal static class ldygpd {
        /// <summary>
        /// Returns the bool produced at the end of the check chain; the caller's seed plays no
        /// part, because the start value comes from ldygyl.efufku(473).
        /// </summary>
        public static bool spurqu(string source, ldygwm context) {
            try {
                ulong seed = (ulong)ldygyl.efufku(473);
                // Every check stage ends by returning its successor's result or an early bool, so
                // this call's value is the final answer.
                return SeedCheckStage1.Check(seed, source, context);
            }
            catch (Exception error) {
                // Any exception, including DivideByZeroException from a zero modulus, is rethrown
                // as a LicensingException with the context and the message; a null message becomes
                // an empty string before Trim.
                throw new IronSoftware.Exceptions.LicensingException(context, (error.Message ?? "").Trim());
            }
        }
    }

    /// <summary>
    /// First check stage. It bounds the seed, optionally runs a nested dispatch loop and then
    /// defers to SeedCheckStage2.
    /// </summary>
    internal static class SeedCheckStage1 {
        internal static bool Check(ulong seed, string source, ldygwm context) {
            string text = null;
            // A zero lookup here would throw, and spurqu would wrap the exception.
            seed %= (ulong)ldygyl.efufku(474);
            // The seed is compared as a decimal against the int lookup, so the comparison has no
            // unsigned wrap. A negative threshold means the loop is never entered, and the seed
            // goes straight to Stage2.
            if ((decimal)seed < ldygyl.efufku(475)) {
                if (seed % (ulong)ldygyl.efufku(476) < (ulong)ldygyl.efufku(27))
                    seed ^= (ulong)ldygyl.efufku(477);
                ulong remainder = seed % (ulong)ldygyl.efufku(478);
                int step = ldygyl.efufku(12);
                int state = 7;
                bool passOn = false;
                // Two-level machine. The outer state is XORed with ldygyl.efufku(1107) on each
                // pass, and only outer case 130 looks at step.
                while (!passOn) {
                    state ^= ldygyl.efufku(1107);
                    switch (state) {
                        case 129:
                            state = 2;
                            break;
                        case 130:
                            // The inner switch acts on step. After a matched inner case, step is
                            // XORed with the same key and the outer state is reset, so inner
                            // literals such as 5 and 6 are encoded.
                            switch (step) {
                                case 132:
                                    text = remainder.ToString(ldygyk.efufkr(2130));
                                    step = 5;
                                    break;
                                case 133:
                                    step = 6;
                                    break;
                                case 134:
                                    // text is null if this case runs before case 132;
                                    // string.Concat treats null as empty, so only the suffix is
                                    // counted.
                                    if (Enumerable.Count(Enumerable.ToArray(string.Concat(text, ldygyk.efufkr(2128)))) >= ldygyl.efufku(6))
                                        passOn = true;
                                    else
                                        step = ldygyl.efufku(7);
                                    break;
                                case 135:
                                    // Ends the whole check chain early with a bool taken from a
                                    // lookup, skipping every later stage and ldygpk.ovhnwh.
                                    return ldygyl.efufku(0) != 0;
                                default:
                                    // An unmatched step changes the outer state and skips the
                                    // re-keying below by continuing the loop.
                                    state = ldygyl.efufku(0);
                                    continue;
                            }
                            step ^= ldygyl.efufku(1107);
                            // Re-arms the outer machine so its next XOR lands on a case again.
                            state = ldygyl.efufku(1);
                            break;
                        case 131:
                            // Restarts both machines from their initial values.
                            step = ldygyl.efufku(12);
                            state = 7;
                            break;
                        case 132:
                            step ^= ldygyl.efufku(1107);
                            state = ldygyl.efufku(1);
                            break;
                        default:
                            state = ldygyl.efufku(1);
                            break;
                    }
                }
            }
            // Reached either when the seed was not below the threshold or when the length test set
            // passOn.
            return SeedCheckStage2.Check(seed, source, context);
        }
    }

    /// <summary>
    /// Second check stage. It has the same two-level structure as Stage1 with its own lookups, and
    /// its outer case 137 dispatches on step.
    /// </summary>
    internal static class SeedCheckStage2 {
        internal static bool Check(ulong seed, string source, ldygwm context) {
            string text = null;
            seed %= (ulong)ldygyl.efufku(479);
            // Threshold check. A reduced seed at or above it skips the loop entirely.
            if ((decimal)seed < ldygyl.efufku(51)) {
                // A small remainder causes the seed to be XORed before the remainder is taken.
                if (seed % (ulong)ldygyl.efufku(480) < (ulong)ldygyl.efufku(481))
                    seed ^= (ulong)ldygyl.efufku(482);
                ulong remainder = seed % (ulong)ldygyl.efufku(483);
                int step = ldygyl.efufku(6);
                int state = ldygyl.efufku(54);
                bool passOn = false;
                while (!passOn) {
                    state ^= ldygyl.efufku(1003);
                    switch (state) {
                        case 136:
                            step = ldygyl.efufku(6);
                            state = ldygyl.efufku(54);
                            break;
                        case 137:
                            switch (step) {
                                case 133:
                                    text = remainder.ToString(ldygyk.efufkr(2117));
                                    step = 1;
                                    break;
                                case 134:
                                    step = 0;
                                    break;
                                case 135:
                                    // Length test of the formatted remainder plus a suffix; a null
                                    // text adds nothing to the count.
                                    if (Enumerable.Count(Enumerable.ToArray(string.Concat(text, ldygyk.efufkr(2171)))) >= ldygyl.efufku(6))
                                        passOn = true;
                                    else
                                        step = 14;
                                    break;
                                case 136:
                                    // Early bool return that bypasses Stage3 onward.
                                    return ldygyl.efufku(0) != 0;
                                default:
                                    // Unmatched inner step: the outer state takes the encoded
                                    // value 12 and the step re-keying is skipped.
                                    state = 12;
                                    continue;
                            }
                            // The step key here is ldygyl.efufku(568), which differs from the
                            // outer key.
                            step ^= ldygyl.efufku(568);
                            state = ldygyl.efufku(40);
                            break;
                        case 138:
                            state = 14;
                            break;
                        case 139:
                            step ^= ldygyl.efufku(568);
                            state = ldygyl.efufku(40);
                            break;
                        default:
                            state = ldygyl.efufku(40);
                            break;
                    }
                }
            }
            // Passes the seed as reduced and possibly XORed here.
            return SeedCheckStage3.Check(seed, source, context);
        }
    }

    /// <summary>
    /// Third check stage. Its outer and inner cases are negative, and their start values come from
    /// other classes' lookup methods.
    /// </summary>
    internal static class SeedCheckStage3 {
        internal static bool Check(ulong seed, string source, ldygwm context) {
            string text = null;
            seed %= (ulong)ldygyl.efufku(484);
            // Seed below the threshold enters the dispatch loop.
            if ((decimal)seed < ldygyl.efufku(485)) {
                if (seed % (ulong)ldygyl.efufku(11) < (ulong)ldygyl.efufku(486))
                    seed ^= (ulong)ldygyl.efufku(487);
                ulong remainder = seed % (ulong)ldygyl.efufku(488);
                int step = ldygyf.ypaccv(135);
                int state = IronXL.Formatting.ConditionalFormatting.kvogft(88);
                bool passOn = false;
                while (!passOn) {
                    state ^= ldygyl.efufku(515);
                    switch (state) {
                        case -122:
                            state = -8;
                            break;
                        case -121:
                            switch (step) {
                                case -136:
                                    // Length test in inner case -136, reading text that inner case
                                    // -134 sets.
                                    if (Enumerable.Count(Enumerable.ToArray(string.Concat(text, ldygyk.efufkr(2152)))) >= ldygyl.efufku(6))
                                        passOn = true;
                                    else
                                        step = -249;
                                    break;
                                case -135:
                                    step = IronXL.RangeColumn.qibusk(136);
                                    break;
                                case -134:
                                    // Formats the remainder into text, which the length test then
                                    // reads.
                                    text = remainder.ToString(ldygyk.efufkr(2205));
                                    step = -252;
                                    break;
                                case -133:
                                    // Early bool return, ending the chain before ldygpk.ovhnwh.
                                    return ldygyl.efufku(0) != 0;
                                default:
                                    state = -10;
                                    continue;
                            }
                            step ^= ldygyl.efufku(1096);
                            state = IronXL.WorkSheet.dpdddx(78);
                            break;
                        case -120:
                            // Outer case -120 restarts both machines from their starting lookups.
                            step = ldygyf.ypaccv(135);
                            state = IronXL.Formatting.ConditionalFormatting.kvogft(88);
                            break;
                        case -119:
                            step ^= ldygyl.efufku(1096);
                            state = IronXL.WorkSheet.dpdddx(78);
                            break;
                        default:
                            state = IronXL.WorkSheet.dpdddx(78);
                            break;
                    }
                }
            }
            // Continues to Stage4.
            return SeedCheckStage4.Check(seed, source, context);
        }
    }

    /// <summary>
    /// Fourth check stage; its outer key is ldygyl.efufku(448), and inner step starts from
    /// ldygwc.bamufm(94).
    /// </summary>
    internal static class SeedCheckStage4 {
        internal static bool Check(ulong seed, string source, ldygwm context) {
            string text = null;
            seed %= (ulong)ldygyl.efufku(489);
            // The threshold here is lookup 32, compared as a decimal.
            if ((decimal)seed < ldygyl.efufku(32)) {
                if (seed % (ulong)ldygyl.efufku(340) < (ulong)ldygyl.efufku(490))
                    seed ^= (ulong)ldygyl.efufku(491);
                ulong remainder = seed % (ulong)ldygyl.efufku(492);
                int step = ldygwc.bamufm(94);
                int state = 8;
                bool passOn = false;
                while (!passOn) {
                    state ^= ldygyl.efufku(448);
                    switch (state) {
                        case 126:
                            switch (step) {
                                case -137:
                                    step = -13;
                                    break;
                                case -136:
                                    // passOn is set here once the concatenated text is long
                                    // enough, which lets the chain proceed to Stage5.
                                    if (Enumerable.Count(Enumerable.ToArray(string.Concat(text, ldygyk.efufkr(2195)))) >= ldygyl.efufku(6))
                                        passOn = true;
                                    else
                                        step = -2;
                                    break;
                                case -135:
                                    text = remainder.ToString(ldygyk.efufkr(2176));
                                    step = -4;
                                    break;
                                case -134:
                                    // Returns a looked-up bool and skips the remaining stages.
                                    return ldygyl.efufku(0) != 0;
                                default:
                                    // An unmatched step moves the outer state to a looked-up value
                                    // without re-keying step.
                                    state = ldygyl.efufku(46);
                                    continue;
                            }
                            step ^= ldygyl.efufku(1003);
                            state = ldygyl.efufku(631);
                            break;
                        case 127:
                            state = 246;
                            break;
                        case 128:
                            step = ldygwc.bamufm(94);
                            state = 8;
                            break;
                        case 129:
                            step ^= ldygyl.efufku(1003);
                            state = ldygyl.efufku(631);
                            break;
                        default:
                            state = ldygyl.efufku(631);
                            break;
                    }
                }
            }
            // Continues to Stage5.
            return SeedCheckStage5.Check(seed, source, context);
        }
    }

    /// <summary>
    /// Fifth check stage, in which outer case 139 holds the step dispatch.
    /// </summary>
    internal static class SeedCheckStage5 {
        internal static bool Check(ulong seed, string source, ldygwm context) {
            string text = null;
            seed %= (ulong)ldygyl.efufku(493);
            // Only seeds below lookup 58 run the dispatch loop.
            if ((decimal)seed < ldygyl.efufku(58)) {
                if (seed % (ulong)ldygyl.efufku(494) < (ulong)ldygyl.efufku(406))
                    seed ^= (ulong)ldygyl.efufku(495);
                ulong remainder = seed % (ulong)ldygyl.efufku(496);
                int step = ldygyl.efufku(307);
                int state = 241;
                bool passOn = false;
                while (!passOn) {
                    state ^= ldygyl.efufku(1090);
                    switch (state) {
                        case 137:
                            step = ldygyl.efufku(307);
                            state = 241;
                            break;
                        case 138:
                            state = 247;
                            break;
                        case 139:
                            switch (step) {
                                case 125:
                                    text = remainder.ToString(ldygyk.efufkr(2182));
                                    // After text is formatted, the next step comes from a lookup,
                                    // not a literal.
                                    step = ldygyl.efufku(1099);
                                    break;
                                case 126:
                                    step = 247;
                                    break;
                                case 127:
                                    // Length test that sets passOn.
                                    if (Enumerable.Count(Enumerable.ToArray(string.Concat(text, ldygyk.efufkr(2180)))) >= ldygyl.efufku(6))
                                        passOn = true;
                                    else
                                        step = 9;
                                    break;
                                case 128:
                                    // Early bool return.
                                    return ldygyl.efufku(0) != 0;
                                default:
                                    state = 244;
                                    continue;
                            }
                            step ^= ldygyl.efufku(448);
                            state = ldygyl.efufku(1099);
                            break;
                        case 140:
                            step ^= ldygyl.efufku(448);
                            state = ldygyl.efufku(1099);
                            break;
                        default:
                            state = ldygyl.efufku(1099);
                            break;
                    }
                }
            }
            // Continues to Stage6.
            return SeedCheckStage6.Check(seed, source, context);
        }
    }

    /// <summary>
    /// Last check stage; its result comes from ldygpk.ovhnwh unless an inner case returns first.
    /// </summary>
    internal static class SeedCheckStage6 {
        internal static bool Check(ulong seed, string source, ldygwm context) {
            string text = null;
            seed %= (ulong)ldygyl.efufku(497);
            // Threshold check, compared as a decimal against lookup 498.
            if ((decimal)seed < ldygyl.efufku(498)) {
                if (seed % (ulong)ldygyl.efufku(499) < (ulong)ldygyl.efufku(500))
                    seed ^= (ulong)ldygyl.efufku(501);
                ulong remainder = seed % (ulong)ldygyl.efufku(502);
                int step = ldygyl.efufku(1);
                int state = 252;
                bool passOn = false;
                while (!passOn) {
                    state ^= ldygyl.efufku(1011);
                    switch (state) {
                        case 132:
                            state = ldygyl.efufku(675);
                            break;
                        case 133:
                            step = ldygyl.efufku(1);
                            state = 252;
                            break;
                        case 134:
                            switch (step) {
                                case 125:
                                    // Length test in inner case 125. text is set by case 126 on
                                    // another pass, so order matters for what is counted.
                                    if (Enumerable.Count(Enumerable.ToArray(string.Concat(text, ldygyk.efufkr(2218)))) >= ldygyl.efufku(6))
                                        passOn = true;
                                    else
                                        step = 255;
                                    break;
                                case 126:
                                    // Formats the remainder that the length test reads.
                                    text = remainder.ToString(ldygyk.efufkr(2271));
                                    step = 2;
                                    break;
                                case 127:
                                    step = ldygyl.efufku(0);
                                    break;
                                case 128:
                                    // Early bool return; ldygpk.ovhnwh is not called on this path.
                                    return ldygyl.efufku(0) != 0;
                                default:
                                    state = 254;
                                    continue;
                            }
                            step ^= ldygyl.efufku(1015);
                            state = ldygyl.efufku(1091);
                            break;
                        case 135:
                            step ^= ldygyl.efufku(1015);
                            state = ldygyl.efufku(1091);
                            break;
                        default:
                            state = ldygyl.efufku(1091);
                            break;
                    }
                }
            }
            // The returned bool is the result of the whole check chain and of ldygpd.spurqu.
            return ldygpk.ovhnwh(seed, source, context);
        }
    }
}
