/*
 * Two chains of static steps pass a ulong seed, the license key and a context object forward. In
 * the gate chain, LicenseGateStep1 through LicenseGateStep10 each reduce the seed and choose a
 * route in a small XOR-keyed state machine. A step may then fold the seed with a constant and hash
 * a remainder, and it ends either with a bare return or by calling the next step; LicenseGateFinal
 * then uses its static lastMatch flag to decide whether to call epdfiw.lqvymk. In the check chain,
 * Validate picks a starting seed and calls LicenseCheckStep1 through LicenseCheckStep4, any of
 * which can return a bool early; otherwise epdfic.qnjopl gives the result, and any exception
 * surfaces as a LicensingException. Entering either chain past its first step skips the steps
 * before it.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First link of the gate chain; its only member hands control to LicenseGateStep2 unless it
    /// ends early.
    /// </summary>
    internal static class LicenseGateStep1
    {
        /// <summary>
        /// Runs two state machines in turn: the first picks one of three routes (skip, plain, or
        /// mix the seed), the second hashes a remainder and either proceeds or returns. Only the
        /// proceed and skip routes reach LicenseGateStep2, so the seed handed on reflects this
        /// step's reduction and any mixing.
        /// </summary>
        internal static void Run(ulong seed, string? licenseKey, epdflf context)
        {
            // Starts at 0 and is read only by the length check; if that check runs before the hash
            // is computed, the string it measures is "0" plus the suffix.
            var hash = 0;
            // Reduces the seed modulo the value from epdfne.vyicga(910). Casting through long
            // means a negative value becomes a divisor of at least 2^63 (-1 becomes
            // 18446744073709551615), which leaves any smaller seed unchanged; a zero divisor
            // throws DivideByZeroException, which nothing here catches.
            seed = seed % (ulong)(long)epdfne.vyicga(910);
            // The starting state is never tested directly: the loop XORs it with the key before
            // each switch, so the case labels are matched against state ^ key.
            var state = epdfng.vyichc(85);
            // routeChosen ends the routing loop, skipToNext bypasses the hashing block entirely,
            // and mixSeed requests the seed XOR before the remainder is taken.
            var routeChosen = false;
            var skipToNext = false;
            var mixSeed = false;
            while (!routeChosen)
            {
                // XOR with the same key on every pass means a raw value v assigned inside a case
                // is tested on the next pass as v ^ key, not as v.
                state ^= epdfne.vyicga(775);
                switch (state)
                {
                    case (-134):
                        {
                            // Seeds at or above this threshold take the skip route: no mixing and
                            // no hashing, straight to LicenseGateStep2.
                            if (seed >= (ulong)(long)epdfne.vyicga(911))
                            {
                                skipToNext = true;
                                routeChosen = true;
                                continue;
                            }

                            // Below the threshold, control moves on through -10 ^ key on the next
                            // pass.
                            state = -10;
                            continue;
                        }

                    case (-133):
                        {
                            // Only changes state; this case reloads it from epdfng.vyichc(84) and
                            // makes no decision.
                            state = epdfng.vyichc(84);
                            continue;
                        }

                    case (-132):
                        {
                            // Second routing test: a remainder at or above the value from
                            // epdfne.vyicga(5) picks the plain route, which keeps the seed as it
                            // is.
                            if (seed % (ulong)(long)epdfne.vyicga(912) >= (ulong)(long)epdfne.vyicga(5))
                            {
                                routeChosen = true;
                                continue;
                            }

                            // Otherwise the next pass tests -9 ^ key.
                            state = -9;
                            continue;
                        }

                    case (-131):
                        {
                            // Mix route: the seed will be XORed before the remainder is computed,
                            // and that changed seed is also what LicenseGateStep2 receives.
                            mixSeed = true;
                            routeChosen = true;
                            continue;
                        }
                }

                // Reached only when no case matched. Resetting to the starting value sends the
                // next pass back to the same entry test, so the starting value must XOR to one of
                // the labels for routing to finish.
                state = epdfng.vyichc(85);
            }

            // The skip route bypasses both the mix and the hashing, so the seed passed on is just
            // the reduced one.
            if (!skipToNext)
            {
                if (mixSeed)
                {
                    // The XOR result replaces seed itself, so the mix carries into the remainder
                    // below and into every later step.
                    seed = seed ^ (ulong)epdfne.vyicga(913);
                }

                // The remainder feeds only the hash string; it is not passed to the next step.
                var remainder = seed % (ulong)(long)epdfne.vyicga(796);
                // The second machine uses the same XOR scheme, with start value epdfng.vyichc(92)
                // and key epdfne.vyicga(565).
                var step = epdfng.vyichc(92);
                var proceed = false;
                while (!proceed)
                {
                    step ^= epdfne.vyicga(565);
                    switch (step)
                    {
                        case (-142):
                            {
                                // Formats the remainder with a format string from epdfnd.vyicfx
                                // and takes string.GetHashCode. On .NET Core string hash codes
                                // differ from process to process, so only the digit count of the
                                // result matters to the check below.
                                hash = remainder.ToString(epdfnd.vyicfx(47416)).GetHashCode();
                                step = -11;
                                continue;
                            }

                        case (-141):
                            {
                                // ToArray().Count<char>() equals the string length.
                                // hash.ToString() is 1 to 11 characters ("0" up to "-2147483648"),
                                // plus the suffix. Reaching the threshold sets proceed, which
                                // leaves the loop and continues to LicenseGateStep2.
                                if ((hash.ToString() + epdfnd.vyicfx(47418)).ToArray().Count<char>() >= epdfne.vyicga(6))
                                {
                                    proceed = true;
                                    continue;
                                }

                                // A length below the threshold moves the state to a value from
                                // NamespaceDoc.xokyfq(83) for another pass.
                                step = IronXL.Converters.NamespaceDoc.xokyfq(83);
                                continue;
                            }

                        case (-140):
                            {
                                // Only changes state; -14 ^ key is tested next.
                                step = -14;
                                continue;
                            }

                        case (-139):
                            {
                                // A bare return ends the whole gate chain: none of the later
                                // steps, including LicenseGateFinal and its call to epdfiw.lqvymk,
                                // run on this path.
                                return;
                            }
                    }

                    // Same reset rule as the routing loop: an unmatched value restarts from
                    // epdfng.vyichc(92).
                    step = epdfng.vyichc(92);
                }
            }

            // The key and context pass through untouched; only the seed is transformed from step
            // to step.
            LicenseGateStep2.Run(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Second gate link; same three-route structure as LicenseGateStep1 with its own moduli,
    /// thresholds and keys.
    /// </summary>
    internal static class LicenseGateStep2
    {
        /// <summary>
        /// Reduces by epdfne.vyicga(914), skips at or above epdfne.vyicga(915), mixes with
        /// epdfne.vyicga(917) and takes the remainder by epdfne.vyicga(918) before handing the seed
        /// to LicenseGateStep3 or returning.
        /// </summary>
        internal static void Run(ulong seed, string? licenseKey, epdflf context)
        {
            var hash = 0;
            // The divisor is cast through long, so a negative value leaves small seeds unchanged
            // and zero throws.
            seed = seed % (ulong)(long)epdfne.vyicga(914);
            // The starting state comes from NamespaceDoc.xokyfq(86); the routing key in this step
            // is epdfne.vyicga(1102).
            var state = IronXL.Converters.NamespaceDoc.xokyfq(86);
            var routeChosen = false;
            var skipToNext = false;
            var mixSeed = false;
            while (!routeChosen)
            {
                state ^= epdfne.vyicga(1102);
                switch (state)
                {
                    case (-141):
                        {
                            // Only changes state; -5 ^ key is tested next.
                            state = -5;
                            continue;
                        }

                    case (-140):
                        {
                            // At or above this threshold the seed goes to LicenseGateStep3 with no
                            // mixing or hashing.
                            if (seed >= (ulong)(long)epdfne.vyicga(915))
                            {
                                skipToNext = true;
                                routeChosen = true;
                                continue;
                            }

                            state = -3;
                            continue;
                        }

                    case (-139):
                        {
                            // The plain route is chosen when this remainder reaches the value from
                            // epdfne.vyicga(6); otherwise the state comes from epdfjs.dcdsnn(96).
                            if (seed % (ulong)(long)epdfne.vyicga(916) >= (ulong)(long)epdfne.vyicga(6))
                            {
                                routeChosen = true;
                                continue;
                            }

                            state = epdfjs.dcdsnn(96);
                            continue;
                        }

                    case (-138):
                        {
                            // Mixing changes the seed seen by LicenseGateStep3 as well as the
                            // remainder here.
                            mixSeed = true;
                            routeChosen = true;
                            continue;
                        }
                }

                // An unmatched state restarts from the initial value, so routing depends on that
                // value XORing to a label.
                state = IronXL.Converters.NamespaceDoc.xokyfq(86);
            }

            if (!skipToNext)
            {
                if (mixSeed)
                {
                    seed = seed ^ (ulong)epdfne.vyicga(917);
                }

                // Remainder used only for the hash string below.
                var remainder = seed % (ulong)(long)epdfne.vyicga(918);
                // Hashing machine starts from epdeyt.vyleen(115) and is keyed with
                // epdfne.vyicga(478).
                var step = epdeyt.vyleen(115);
                var proceed = false;
                while (!proceed)
                {
                    step ^= epdfne.vyicga(478);
                    switch (step)
                    {
                        case (-137):
                            {
                                // Same length gate as LicenseGateStep1: if the check runs while
                                // hash is still 0, it measures "0" plus the suffix.
                                if ((hash.ToString() + epdfnd.vyicfx(47398)).ToArray().Count<char>() >= epdfne.vyicga(6))
                                {
                                    proceed = true;
                                    continue;
                                }

                                step = -22;
                                continue;
                            }

                        case (-136):
                            {
                                step = -24;
                                continue;
                            }

                        case (-135):
                            {
                                // Hash of the formatted remainder; a format string that
                                // ulong.ToString rejects throws FormatException here.
                                hash = remainder.ToString(epdfnd.vyicfx(47325)).GetHashCode();
                                step = -25;
                                continue;
                            }

                        case (-134):
                            {
                                // Ends the gate chain at this step; LicenseGateStep3 onward, and
                                // epdfiw.lqvymk, are not reached.
                                return;
                            }
                    }

                    step = epdeyt.vyleen(115);
                }
            }

            // Passes the seed after this step's reduction and any mixing.
            LicenseGateStep3.Run(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Third gate link; routing starts from epdfjs.dcdsnn(96) with key epdfne.vyicga(1102), as in
    /// LicenseGateStep2.
    /// </summary>
    internal static class LicenseGateStep3
    {
        /// <summary>
        /// Reduces by epdfne.vyicga(919), skips at or above epdfne.vyicga(920), tests the remainder
        /// by epdfne.vyicga(921) against epdfne.vyicga(22), mixes with epdfne.vyicga(922) and
        /// hashes the remainder by epdfne.vyicga(535).
        /// </summary>
        internal static void Run(ulong seed, string? licenseKey, epdflf context)
        {
            var hash = 0;
            seed = seed % (ulong)(long)epdfne.vyicga(919);
            var state = epdfjs.dcdsnn(96);
            var routeChosen = false;
            var skipToNext = false;
            var mixSeed = false;
            while (!routeChosen)
            {
                state ^= epdfne.vyicga(1102);
                switch (state)
                {
                    case (-139):
                        {
                            // The plain route keeps the seed; a smaller remainder moves on through
                            // -16 ^ key.
                            if (seed % (ulong)(long)epdfne.vyicga(921) >= (ulong)(long)epdfne.vyicga(22))
                            {
                                routeChosen = true;
                                continue;
                            }

                            state = -16;
                            continue;
                        }

                    case (-138):
                        {
                            // The threshold test here sits under a different label than in
                            // LicenseGateStep2; the check itself is the same and leads straight to
                            // LicenseGateStep4 when it passes.
                            if (seed >= (ulong)(long)epdfne.vyicga(920))
                            {
                                skipToNext = true;
                                routeChosen = true;
                                continue;
                            }

                            state = -3;
                            continue;
                        }

                    case (-137):
                        {
                            // Only changes state, reloading it from epdfjs.dcdsnn(102).
                            state = epdfjs.dcdsnn(102);
                            continue;
                        }

                    case (-136):
                        {
                            mixSeed = true;
                            routeChosen = true;
                            continue;
                        }
                }

                // Restart rule for unmatched states, as in the earlier steps.
                state = epdfjs.dcdsnn(96);
            }

            if (!skipToNext)
            {
                if (mixSeed)
                {
                    // The mixed seed is what LicenseGateStep4 receives.
                    seed = seed ^ (ulong)epdfne.vyicga(922);
                }

                var remainder = seed % (ulong)(long)epdfne.vyicga(535);
                // Hashing machine starts from NamespaceDoc.xokyfq(88) with key epdfne.vyicga(92).
                var step = IronXL.Converters.NamespaceDoc.xokyfq(88);
                var proceed = false;
                while (!proceed)
                {
                    step ^= epdfne.vyicga(92);
                    switch (step)
                    {
                        case (-140):
                            {
                                // Reaching the length threshold exits to LicenseGateStep4;
                                // otherwise -7 ^ key is tested next.
                                if ((hash.ToString() + epdfnd.vyicfx(47313)).ToArray().Count<char>() >= epdfne.vyicga(6))
                                {
                                    proceed = true;
                                    continue;
                                }

                                step = -7;
                                continue;
                            }

                        case (-139):
                            {
                                // Hash of the formatted remainder; only its decimal length is
                                // inspected.
                                hash = remainder.ToString(epdfnd.vyicfx(47355)).GetHashCode();
                                step = -6;
                                continue;
                            }

                        case (-138):
                            {
                                step = -8;
                                continue;
                            }

                        case (-137):
                            {
                                // Early end of the gate chain; later steps and epdfiw.lqvymk do
                                // not run.
                                return;
                            }
                    }

                    step = IronXL.Converters.NamespaceDoc.xokyfq(88);
                }
            }

            LicenseGateStep4.Run(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Fourth gate link; the same scheme with positive case labels, because its start value and key
    /// differ.
    /// </summary>
    internal static class LicenseGateStep4
    {
        /// <summary>
        /// Reduces by epdfne.vyicga(923), skips at or above epdfne.vyicga(924), mixes with
        /// epdfne.vyicga(925), hashes the remainder by epdfne.vyicga(926), then calls
        /// LicenseGateStep5.
        /// </summary>
        internal static void Run(ulong seed, string? licenseKey, epdflf context)
        {
            var hash = 0;
            seed = seed % (ulong)(long)epdfne.vyicga(923);
            // The routing start value comes from epdfne.vyicga(6) and the key from
            // epdfne.vyicga(1099).
            var state = epdfne.vyicga(6);
            var routeChosen = false;
            var skipToNext = false;
            var mixSeed = false;
            while (!routeChosen)
            {
                state ^= epdfne.vyicga(1099);
                switch (state)
                {
                    case 145:
                        {
                            // Remainder by epdfne.vyicga(284) at or above epdfne.vyicga(20) takes
                            // the plain route; otherwise the state becomes epdfne.vyicga(8).
                            if (seed % (ulong)(long)epdfne.vyicga(284) >= (ulong)(long)epdfne.vyicga(20))
                            {
                                routeChosen = true;
                                continue;
                            }

                            state = epdfne.vyicga(8);
                            continue;
                        }

                    case 146:
                        {
                            // The skip threshold for this step; when it passes, no mixing or
                            // hashing happens before LicenseGateStep5.
                            if (seed >= (ulong)(long)epdfne.vyicga(924))
                            {
                                skipToNext = true;
                                routeChosen = true;
                                continue;
                            }

                            // The raw 0 is tested next as 0 ^ key, which is simply the key's
                            // value.
                            state = 0;
                            continue;
                        }

                    case 147:
                        {
                            state = 2;
                            continue;
                        }

                    case 148:
                        {
                            // The mix route here XORs with epdfne.vyicga(925) below.
                            mixSeed = true;
                            routeChosen = true;
                            continue;
                        }
                }

                state = epdfne.vyicga(6);
            }

            if (!skipToNext)
            {
                if (mixSeed)
                {
                    seed = seed ^ (ulong)epdfne.vyicga(925);
                }

                // Remainder feeding only the hash string.
                var remainder = seed % (ulong)(long)epdfne.vyicga(926);
                var step = epdfng.vyichc(94);
                var proceed = false;
                while (!proceed)
                {
                    step ^= epdfne.vyicga(92);
                    switch (step)
                    {
                        case (-138):
                            {
                                // Hash of the formatted remainder; the next state comes from
                                // NamespaceDoc.xokyfq(93).
                                hash = remainder.ToString(epdfnd.vyicfx(47357)).GetHashCode();
                                step = IronXL.Converters.NamespaceDoc.xokyfq(93);
                                continue;
                            }

                        case (-137):
                            {
                                // Length gate: reaching the threshold exits to LicenseGateStep5.
                                if ((hash.ToString() + epdfnd.vyicfx(47330)).ToArray().Count<char>() >= epdfne.vyicga(6))
                                {
                                    proceed = true;
                                    continue;
                                }

                                step = -9;
                                continue;
                            }

                        case (-136):
                            {
                                step = -10;
                                continue;
                            }

                        case (-135):
                            {
                                // Ends the gate chain without reaching LicenseGateFinal.
                                return;
                            }
                    }

                    step = epdfng.vyichc(94);
                }
            }

            // Passes the reduced and possibly mixed seed to the fifth step.
            LicenseGateStep5.Run(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Fifth gate link with its own moduli and keys; structure as in LicenseGateStep4.
    /// </summary>
    internal static class LicenseGateStep5
    {
        /// <summary>
        /// Reduces by epdfne.vyicga(927), skips at or above epdfne.vyicga(928), mixes with
        /// epdfne.vyicga(930), hashes the remainder by epdfne.vyicga(931), then calls
        /// LicenseGateStep6.
        /// </summary>
        internal static void Run(ulong seed, string? licenseKey, epdflf context)
        {
            var hash = 0;
            seed = seed % (ulong)(long)epdfne.vyicga(927);
            var state = epdfne.vyicga(20);
            var routeChosen = false;
            var skipToNext = false;
            var mixSeed = false;
            while (!routeChosen)
            {
                // The routing key is epdfne.vyicga(1094) and the start value is epdfne.vyicga(20).
                state ^= epdfne.vyicga(1094);
                switch (state)
                {
                    case 142:
                        {
                            // The plain-route test compares the remainder by epdfne.vyicga(929)
                            // with epdfne.vyicga(19); a smaller remainder moves the state to
                            // epdfne.vyicga(17).
                            if (seed % (ulong)(long)epdfne.vyicga(929) >= (ulong)(long)epdfne.vyicga(19))
                            {
                                routeChosen = true;
                                continue;
                            }

                            state = epdfne.vyicga(17);
                            continue;
                        }

                    case 143:
                        {
                            // At or above this threshold the step hands on the reduced seed
                            // without hashing.
                            if (seed >= (ulong)(long)epdfne.vyicga(928))
                            {
                                skipToNext = true;
                                routeChosen = true;
                                continue;
                            }

                            state = 11;
                            continue;
                        }

                    case 144:
                        {
                            state = 21;
                            continue;
                        }

                    case 145:
                        {
                            mixSeed = true;
                            routeChosen = true;
                            continue;
                        }
                }

                state = epdfne.vyicga(20);
            }

            if (!skipToNext)
            {
                if (mixSeed)
                {
                    // The mixed value is also what LicenseGateStep6 receives.
                    seed = seed ^ (ulong)epdfne.vyicga(930);
                }

                var remainder = seed % (ulong)(long)epdfne.vyicga(931);
                // Hashing machine starts from epdfne.vyicga(6) with key epdfne.vyicga(92).
                var step = epdfne.vyicga(6);
                var proceed = false;
                while (!proceed)
                {
                    step ^= epdfne.vyicga(92);
                    switch (step)
                    {
                        case 140:
                            {
                                // Same length gate; a shorter string moves on through 1 ^ key.
                                if ((hash.ToString() + epdfnd.vyicfx(47260)).ToArray().Count<char>() >= epdfne.vyicga(6))
                                {
                                    proceed = true;
                                    continue;
                                }

                                step = 1;
                                continue;
                            }

                        case 141:
                            {
                                // Computes the hash; its length is what the gate inspects.
                                hash = remainder.ToString(epdfnd.vyicfx(47251)).GetHashCode();
                                step = epdfne.vyicga(5);
                                continue;
                            }

                        case 142:
                            {
                                step = 0;
                                continue;
                            }

                        case 143:
                            {
                                // Ends the gate chain at the fifth step.
                                return;
                            }
                    }

                    step = epdfne.vyicga(6);
                }
            }

            LicenseGateStep6.Run(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Sixth gate link; labels and start value as in LicenseGateStep3, with different moduli.
    /// </summary>
    internal static class LicenseGateStep6
    {
        /// <summary>
        /// Reduces by epdfne.vyicga(932), skips at or above epdfne.vyicga(933), mixes with
        /// epdfne.vyicga(935), hashes the remainder by epdfne.vyicga(660), then calls
        /// LicenseGateStep7.
        /// </summary>
        internal static void Run(ulong seed, string? licenseKey, epdflf context)
        {
            var hash = 0;
            seed = seed % (ulong)(long)epdfne.vyicga(932);
            var state = epdfjs.dcdsnn(96);
            var routeChosen = false;
            var skipToNext = false;
            var mixSeed = false;
            while (!routeChosen)
            {
                state ^= epdfne.vyicga(1102);
                switch (state)
                {
                    case (-139):
                        {
                            // The plain route needs the remainder by epdfne.vyicga(934) to reach
                            // epdfne.vyicga(19).
                            if (seed % (ulong)(long)epdfne.vyicga(934) >= (ulong)(long)epdfne.vyicga(19))
                            {
                                routeChosen = true;
                                continue;
                            }

                            state = -16;
                            continue;
                        }

                    case (-138):
                        {
                            // The skip threshold; when it passes, the step goes straight to
                            // LicenseGateStep7.
                            if (seed >= (ulong)(long)epdfne.vyicga(933))
                            {
                                skipToNext = true;
                                routeChosen = true;
                                continue;
                            }

                            state = -3;
                            continue;
                        }

                    case (-137):
                        {
                            // Only changes state; -1 ^ key is the key with all bits inverted.
                            state = -1;
                            continue;
                        }

                    case (-136):
                        {
                            mixSeed = true;
                            routeChosen = true;
                            continue;
                        }
                }

                state = epdfjs.dcdsnn(96);
            }

            if (!skipToNext)
            {
                if (mixSeed)
                {
                    seed = seed ^ (ulong)epdfne.vyicga(935);
                }

                var remainder = seed % (ulong)(long)epdfne.vyicga(660);
                // Hashing machine starts from epdfne.vyicga(0) with key epdfne.vyicga(92).
                var step = epdfne.vyicga(0);
                var proceed = false;
                while (!proceed)
                {
                    step ^= epdfne.vyicga(92);
                    switch (step)
                    {
                        case 140:
                            {
                                step = 2;
                                continue;
                            }

                        case 141:
                            {
                                // Same length gate; reaching the threshold leaves the loop for
                                // LicenseGateStep7.
                                if ((hash.ToString() + epdfnd.vyicfx(47290)).ToArray().Count<char>() >= epdfne.vyicga(6))
                                {
                                    proceed = true;
                                    continue;
                                }

                                step = 1;
                                continue;
                            }

                        case 142:
                            {
                                // Hash of the formatted remainder.
                                hash = remainder.ToString(epdfnd.vyicfx(47281)).GetHashCode();
                                step = 3;
                                continue;
                            }

                        case 143:
                            {
                                // Early end of the gate chain.
                                return;
                            }
                    }

                    step = epdfne.vyicga(0);
                }
            }

            LicenseGateStep7.Run(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Seventh gate link; positive labels 138 to 141, start value epdfne.vyicga(6), key
    /// epdfne.vyicga(1102).
    /// </summary>
    internal static class LicenseGateStep7
    {
        /// <summary>
        /// Reduces by epdfne.vyicga(936), skips at or above epdfne.vyicga(937), mixes with
        /// epdfne.vyicga(939), hashes the remainder by epdfne.vyicga(940), then calls
        /// LicenseGateStep8.
        /// </summary>
        internal static void Run(ulong seed, string? licenseKey, epdflf context)
        {
            var hash = 0;
            seed = seed % (ulong)(long)epdfne.vyicga(936);
            var state = epdfne.vyicga(6);
            var routeChosen = false;
            var skipToNext = false;
            var mixSeed = false;
            while (!routeChosen)
            {
                state ^= epdfne.vyicga(1102);
                switch (state)
                {
                    case 138:
                        {
                            // The plain-route test uses the remainder by epdfne.vyicga(938)
                            // against epdfne.vyicga(5).
                            if (seed % (ulong)(long)epdfne.vyicga(938) >= (ulong)(long)epdfne.vyicga(5))
                            {
                                routeChosen = true;
                                continue;
                            }

                            state = 5;
                            continue;
                        }

                    case 139:
                        {
                            // The skip threshold leads directly to LicenseGateStep8.
                            if (seed >= (ulong)(long)epdfne.vyicga(937))
                            {
                                skipToNext = true;
                                routeChosen = true;
                                continue;
                            }

                            state = epdfne.vyicga(5);
                            continue;
                        }

                    case 140:
                        {
                            state = 4;
                            continue;
                        }

                    case 141:
                        {
                            // The mix route changes the seed for the remainder and for all later
                            // steps.
                            mixSeed = true;
                            routeChosen = true;
                            continue;
                        }
                }

                state = epdfne.vyicga(6);
            }

            if (!skipToNext)
            {
                if (mixSeed)
                {
                    seed = seed ^ (ulong)epdfne.vyicga(939);
                }

                var remainder = seed % (ulong)(long)epdfne.vyicga(940);
                // Hashing machine starts from epdfng.vyichc(84) with key epdfne.vyicga(565).
                var step = epdfng.vyichc(84);
                var proceed = false;
                while (!proceed)
                {
                    step ^= epdfne.vyicga(565);
                    switch (step)
                    {
                        case (-139):
                            {
                                // Length gate; a shorter string moves on through -2 ^ key.
                                if ((hash.ToString() + epdfnd.vyicfx(47271)).ToArray().Count<char>() >= epdfne.vyicga(6))
                                {
                                    proceed = true;
                                    continue;
                                }

                                step = -2;
                                continue;
                            }

                        case (-138):
                            {
                                step = -16;
                                continue;
                            }

                        case (-137):
                            {
                                // Hash of the formatted remainder.
                                hash = remainder.ToString(epdfnd.vyicfx(47198)).GetHashCode();
                                step = -13;
                                continue;
                            }

                        case (-136):
                            {
                                // Ends the gate chain at the seventh step.
                                return;
                            }
                    }

                    step = epdfng.vyichc(84);
                }
            }

            LicenseGateStep8.Run(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Eighth gate link; start value epdfne.vyicga(37) and key epdfne.vyicga(1103).
    /// </summary>
    internal static class LicenseGateStep8
    {
        /// <summary>
        /// Reduces by epdfne.vyicga(941), skips at or above epdfne.vyicga(942), mixes with
        /// epdfne.vyicga(943), hashes the remainder by epdfne.vyicga(292), then calls
        /// LicenseGateStep9.
        /// </summary>
        internal static void Run(ulong seed, string? licenseKey, epdflf context)
        {
            var hash = 0;
            seed = seed % (ulong)(long)epdfne.vyicga(941);
            var state = epdfne.vyicga(37);
            var routeChosen = false;
            var skipToNext = false;
            var mixSeed = false;
            while (!routeChosen)
            {
                state ^= epdfne.vyicga(1103);
                switch (state)
                {
                    case 142:
                        {
                            // The plain-route test uses the remainder by epdfne.vyicga(482)
                            // against epdfne.vyicga(8); a smaller remainder goes through 29 ^ key.
                            if (seed % (ulong)(long)epdfne.vyicga(482) >= (ulong)(long)epdfne.vyicga(8))
                            {
                                routeChosen = true;
                                continue;
                            }

                            state = 29;
                            continue;
                        }

                    case 143:
                        {
                            state = epdfne.vyicga(6);
                            continue;
                        }

                    case 144:
                        {
                            // The skip threshold for this step.
                            if (seed >= (ulong)(long)epdfne.vyicga(942))
                            {
                                skipToNext = true;
                                routeChosen = true;
                                continue;
                            }

                            state = 2;
                            continue;
                        }

                    case 145:
                        {
                            mixSeed = true;
                            routeChosen = true;
                            continue;
                        }
                }

                state = epdfne.vyicga(37);
            }

            if (!skipToNext)
            {
                if (mixSeed)
                {
                    seed = seed ^ (ulong)epdfne.vyicga(943);
                }

                var remainder = seed % (ulong)(long)epdfne.vyicga(292);
                // Hashing machine starts from epdfne.vyicga(34) with key epdfne.vyicga(1099).
                var step = epdfne.vyicga(34);
                var proceed = false;
                while (!proceed)
                {
                    step ^= epdfne.vyicga(1099);
                    switch (step)
                    {
                        case 136:
                            {
                                // Computes the hash; then 27 ^ key is tested next.
                                hash = remainder.ToString(epdfnd.vyicfx(47173)).GetHashCode();
                                step = 27;
                                continue;
                            }

                        case 137:
                            {
                                step = 24;
                                continue;
                            }

                        case 138:
                            {
                                // Length gate; reaching the threshold continues to
                                // LicenseGateStep9.
                                if ((hash.ToString() + epdfnd.vyicfx(47175)).ToArray().Count<char>() >= epdfne.vyicga(6))
                                {
                                    proceed = true;
                                    continue;
                                }

                                step = epdfne.vyicga(35);
                                continue;
                            }

                        case 139:
                            {
                                // Early end of the gate chain.
                                return;
                            }
                    }

                    step = epdfne.vyicga(34);
                }
            }

            LicenseGateStep9.Run(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Ninth gate link; start value epdfng.vyichc(84) and key epdfne.vyicga(1101).
    /// </summary>
    internal static class LicenseGateStep9
    {
        /// <summary>
        /// Reduces by epdfne.vyicga(944), skips at or above epdfne.vyicga(945), mixes with
        /// epdfne.vyicga(946), hashes the remainder by epdfne.vyicga(947), then calls
        /// LicenseGateStep10.
        /// </summary>
        internal static void Run(ulong seed, string? licenseKey, epdflf context)
        {
            var hash = 0;
            seed = seed % (ulong)(long)epdfne.vyicga(944);
            var state = epdfng.vyichc(84);
            var routeChosen = false;
            var skipToNext = false;
            var mixSeed = false;
            while (!routeChosen)
            {
                state ^= epdfne.vyicga(1101);
                switch (state)
                {
                    case (-134):
                        {
                            // At or above this threshold the step passes the seed on unhashed.
                            if (seed >= (ulong)(long)epdfne.vyicga(945))
                            {
                                skipToNext = true;
                                routeChosen = true;
                                continue;
                            }

                            state = -16;
                            continue;
                        }

                    case (-133):
                        {
                            // The plain-route test uses the remainder by epdfne.vyicga(590)
                            // against epdfne.vyicga(22); otherwise the state comes from
                            // epdeyt.vyleen(120).
                            if (seed % (ulong)(long)epdfne.vyicga(590) >= (ulong)(long)epdfne.vyicga(22))
                            {
                                routeChosen = true;
                                continue;
                            }

                            state = epdeyt.vyleen(120);
                            continue;
                        }

                    case (-132):
                        {
                            state = -9;
                            continue;
                        }

                    case (-131):
                        {
                            mixSeed = true;
                            routeChosen = true;
                            continue;
                        }
                }

                state = epdfng.vyichc(84);
            }

            if (!skipToNext)
            {
                if (mixSeed)
                {
                    seed = seed ^ (ulong)epdfne.vyicga(946);
                }

                var remainder = seed % (ulong)(long)epdfne.vyicga(947);
                // Hashing machine starts from epdfne.vyicga(10) with key epdfne.vyicga(1099).
                var step = epdfne.vyicga(10);
                var proceed = false;
                while (!proceed)
                {
                    step ^= epdfne.vyicga(1099);
                    switch (step)
                    {
                        case 134:
                            {
                                step = 23;
                                continue;
                            }

                        case 135:
                            {
                                // Hash of the formatted remainder.
                                hash = remainder.ToString(epdfnd.vyicfx(47203)).GetHashCode();
                                step = epdfne.vyicga(34);
                                continue;
                            }

                        case 136:
                            {
                                // Length gate; a shorter string moves on through 24 ^ key.
                                if ((hash.ToString() + epdfnd.vyicfx(47205)).ToArray().Count<char>() >= epdfne.vyicga(6))
                                {
                                    proceed = true;
                                    continue;
                                }

                                step = 24;
                                continue;
                            }

                        case 137:
                            {
                                // Ends the gate chain at the ninth step.
                                return;
                            }
                    }

                    step = epdfne.vyicga(10);
                }
            }

            LicenseGateStep10.Run(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Last numbered gate link; LicenseGateFinal follows it.
    /// </summary>
    internal static class LicenseGateStep10
    {
        /// <summary>
        /// Reduces by epdfne.vyicga(948), skips at or above epdfne.vyicga(949), mixes with
        /// epdfne.vyicga(950), hashes the remainder by epdfne.vyicga(951), then calls
        /// LicenseGateFinal.
        /// </summary>
        internal static void Run(ulong seed, string? licenseKey, epdflf context)
        {
            var hash = 0;
            seed = seed % (ulong)(long)epdfne.vyicga(948);
            var state = IronXL.Converters.NamespaceDoc.xokyfq(90);
            var routeChosen = false;
            var skipToNext = false;
            var mixSeed = false;
            while (!routeChosen)
            {
                // The routing key here is epdfne.vyicga(445), applied to the start value from
                // NamespaceDoc.xokyfq(90).
                state ^= epdfne.vyicga(445);
                switch (state)
                {
                    case (-134):
                        {
                            // The plain route needs the remainder by epdfne.vyicga(619) to reach
                            // epdfne.vyicga(22).
                            if (seed % (ulong)(long)epdfne.vyicga(619) >= (ulong)(long)epdfne.vyicga(22))
                            {
                                routeChosen = true;
                                continue;
                            }

                            state = -12;
                            continue;
                        }

                    case (-133):
                        {
                            // The skip threshold leads straight to LicenseGateFinal.
                            if (seed >= (ulong)(long)epdfne.vyicga(949))
                            {
                                skipToNext = true;
                                routeChosen = true;
                                continue;
                            }

                            state = IronXL.Converters.NamespaceDoc.xokyfq(83);
                            continue;
                        }

                    case (-132):
                        {
                            state = -11;
                            continue;
                        }

                    case (-131):
                        {
                            mixSeed = true;
                            routeChosen = true;
                            continue;
                        }
                }

                state = IronXL.Converters.NamespaceDoc.xokyfq(90);
            }

            if (!skipToNext)
            {
                if (mixSeed)
                {
                    seed = seed ^ (ulong)epdfne.vyicga(950);
                }

                var remainder = seed % (ulong)(long)epdfne.vyicga(951);
                // Hashing machine starts from epdfjs.dcdsnn(96) with key epdfne.vyicga(1100).
                var step = epdfjs.dcdsnn(96);
                var proceed = false;
                while (!proceed)
                {
                    step ^= epdfne.vyicga(1100);
                    switch (step)
                    {
                        case (-141):
                            {
                                // Hash of the formatted remainder.
                                hash = remainder.ToString(epdfnd.vyicfx(47105)).GetHashCode();
                                step = -7;
                                continue;
                            }

                        case (-140):
                            {
                                // Length gate; reaching the threshold continues to
                                // LicenseGateFinal.
                                if ((hash.ToString() + epdfnd.vyicfx(47107)).ToArray().Count<char>() >= epdfne.vyicga(6))
                                {
                                    proceed = true;
                                    continue;
                                }

                                step = -5;
                                continue;
                            }

                        case (-139):
                            {
                                step = -8;
                                continue;
                            }

                        case (-138):
                            {
                                // This return stops the chain just before LicenseGateFinal, so
                                // epdfiw.lqvymk is not called.
                                return;
                            }
                    }

                    step = epdfjs.dcdsnn(96);
                }
            }

            // The seed arriving here has been through ten reductions and any mixes chosen along
            // the way.
            LicenseGateFinal.Run(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// End of the gate chain; it decides whether epdfiw.lqvymk receives the key and context.
    /// </summary>
    internal static class LicenseGateFinal
    {
        /// <summary>
        /// Static, so it is shared by every call in the process; nothing in this document clears it
        /// once it becomes true.
        /// </summary>
        internal static bool lastMatch;

        /// <summary>
        /// Builds a composite string from the seed and key, compares it with a formatted seed at
        /// most until a match is recorded, and calls epdfiw.lqvymk only while no match has been
        /// recorded.
        /// </summary>
        internal static void Run(ulong seed, string? licenseKey, epdflf context)
        {
            // Adds the current millisecond (0 to 999); for example, a seed of 5 at .437 seconds
            // becomes 442. In the default unchecked context, ulong addition wraps rather than
            // throws.
            seed = seed + (ulong)DateTime.Now.Millisecond;
            // Concatenation treats a null licenseKey as empty, so a null key still yields a string
            // made of the seed digits and the two surrounding pieces.
            var composite = seed.ToString() + epdfnd.vyicfx(47149) + licenseKey + epdfnd.vyicfx(47137);
            if (!lastMatch)
            {
                // Evaluated only while lastMatch is false, so after one match no later call
                // recomputes it. The seed is formatted with a format string from epdfnd.vyicfx.
                lastMatch = composite == seed.ToString(epdfnd.vyicfx(51162));
            }

            // A recorded match returns early for this call and every later one, skipping
            // epdfiw.lqvymk.
            if (lastMatch)
            {
                return;
            }

            // The only outgoing call in the gate chain; it receives the key and context unchanged
            // from LicenseGateStep1.
            epdfiw.lqvymk(licenseKey, context);
        }
    }

    /// <summary>
    /// Entry point of the check chain.
    /// </summary>
    internal static class LicenseValidation
    {
        /// <summary>
        /// Returns whatever bool the first deciding step produces, and turns any exception thrown
        /// along the chain into a LicensingException.
        /// </summary>
        public static bool Validate(string? licenseKey, epdflf context)
        {
            try
            {
                // The starting seed for LicenseCheckStep1 comes from epdfne.vyicga(952).
                var length = (ulong)epdfne.vyicga(952);
                return LicenseCheckStep1.Check(length, licenseKey, context);
            }
            catch (global::System.Exception ex)
            {
                // Only the trimmed message text is carried, with a null message becoming ""; the
                // constructor call passes the context but no inner exception.
                throw new IronSoftware.Exceptions.LicensingException(context, (ex.Message ?? "").Trim());
            }
        }
    }

    /// <summary>
    /// First check step; it either returns a bool directly or defers to LicenseCheckStep2.
    /// </summary>
    internal static class LicenseCheckStep1
    {
        /// <summary>
        /// Reduces the seed, and inside a range runs a two-level state machine in which the outer
        /// state selects a case and, in one case, the inner step selects an action. The loop ends
        /// by returning a bool, or by setting proceed and falling through to LicenseCheckStep2.
        /// </summary>
        internal static bool Check(ulong seed, string? licenseKey, epdflf context)
        {
            // Null until the remainder is formatted; a null string in the concatenation below
            // counts as empty, so an early length check measures only the suffix.
            string? text = null;
            // A zero divisor throws here, and Validate rethrows it as LicensingException.
            seed = seed % (ulong)(long)epdfne.vyicga(953);
            // The comparison goes through decimal because C# cannot compare a ulong with an int
            // directly; a negative bound therefore makes the test false, and the block is skipped.
            if ((decimal)seed < new decimal(epdfne.vyicga(521)))
            {
                // Conditional mix: the seed is XORed only when this remainder is below the value
                // from epdfne.vyicga(565), and the mixed seed goes on to LicenseCheckStep2.
                if (seed % (ulong)(long)epdfne.vyicga(495) < (ulong)(long)epdfne.vyicga(565))
                {
                    seed = seed ^ (ulong)epdfne.vyicga(954);
                }

                // The remainder feeds only the text formatted below.
                var remainder = seed % (ulong)(long)epdfne.vyicga(955);
                // step drives the inner switch and state drives the outer one; both are XORed with
                // their own keys, so raw values such as 27 are tested as 27 ^ key.
                var step = epdfne.vyicga(16);
                var state = 27;
                var proceed = false;
                while (!proceed)
                {
                    state ^= epdfne.vyicga(1101);
                    switch (state)
                    {
                        case 141:
                            {
                                // The inner switch runs only in outer case 141. A break here falls
                                // through to the re-XOR of step below; a continue or return skips
                                // it.
                                switch (step)
                                {
                                    case 137:
                                        {
                                            // Length of text plus suffix, as in the gate steps;
                                            // reaching the threshold ends the loop and moves on to
                                            // LicenseCheckStep2.
                                            if ((text + epdfnd.vyicfx(47409)).ToArray().Count<char>() >= epdfne.vyicga(6))
                                            {
                                                proceed = true;
                                                // This continue applies to the while loop, not the
                                                // inner switch, so proceed is checked at once and
                                                // the step re-XOR below is skipped.
                                                continue;
                                            }

                                            step = 1;
                                            break;
                                        }

                                    case 138:
                                        {
                                            // Formats the remainder using a format string from
                                            // epdfnd.vyicfx; an unsupported format throws
                                            // FormatException, which Validate wraps.
                                            text = remainder.ToString(epdfnd.vyicfx(47396));
                                            step = epdfne.vyicga(7);
                                            break;
                                        }

                                    case 139:
                                        {
                                            step = 6;
                                            break;
                                        }

                                    case 140:
                                        {
                                            // Ends validation with this bool (true when the value
                                            // from epdfne.vyicga(0) is non-zero);
                                            // LicenseCheckStep2 to LicenseCheckStep4 and
                                            // epdfic.qnjopl are not reached.
                                            return epdfne.vyicga(0) != 0;
                                        }

                                    default:
                                        {
                                            // An unmatched step leaves step untouched and moves
                                            // the outer state through 4 ^ key.
                                            state = 4;
                                            continue;
                                        }
                                }

                                // After each handled inner case, step is XORed again so the next
                                // inner switch sees the newly assigned value under the key.
                                step ^= epdfne.vyicga(1100);
                                state = epdfne.vyicga(4);
                                continue;
                            }

                        case 142:
                            {
                                state = 5;
                                continue;
                            }

                        case 143:
                            {
                                // Resets both machines to their starting values.
                                step = epdfne.vyicga(16);
                                state = 27;
                                continue;
                            }

                        case 144:
                            {
                                // Re-keys step without running the inner switch.
                                step ^= epdfne.vyicga(1100);
                                state = epdfne.vyicga(4);
                                continue;
                            }
                    }

                    // Any outer state that matched no case is reset to the value from
                    // epdfne.vyicga(4).
                    state = epdfne.vyicga(4);
                }
            }

            // Also reached directly when the seed was outside the range, in which case it is
            // passed on reduced but unmixed.
            return LicenseCheckStep2.Check(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Second check step; same two-level layout with negative outer labels.
    /// </summary>
    internal static class LicenseCheckStep2
    {
        /// <summary>
        /// Reduces by epdfne.vyicga(956), and within the bound from epdfne.vyicga(957) mixes with
        /// epdfne.vyicga(958), formats the remainder by epdfne.vyicga(959), and loops until a bool
        /// return or the proceed exit to LicenseCheckStep3.
        /// </summary>
        internal static bool Check(ulong seed, string? licenseKey, epdflf context)
        {
            string? text = null;
            seed = seed % (ulong)(long)epdfne.vyicga(956);
            // The decimal comparison avoids comparing ulong with int directly; seeds outside the
            // bound go straight to LicenseCheckStep3.
            if ((decimal)seed < new decimal(epdfne.vyicga(957)))
            {
                // Mixes only when the remainder by epdfne.vyicga(45) is below epdfne.vyicga(116).
                if (seed % (ulong)(long)epdfne.vyicga(45) < (ulong)(long)epdfne.vyicga(116))
                {
                    seed = seed ^ (ulong)epdfne.vyicga(958);
                }

                var remainder = seed % (ulong)(long)epdfne.vyicga(959);
                var step = epdfne.vyicga(8);
                // The outer state starts at -6 and is keyed with epdfne.vyicga(1103); step starts
                // from epdfne.vyicga(8).
                var state = -6;
                var proceed = false;
                while (!proceed)
                {
                    state ^= epdfne.vyicga(1103);
                    switch (state)
                    {
                        case (-141):
                            {
                                // Only changes the outer state, which is tested next as -1 ^ key.
                                state = -1;
                                continue;
                            }

                        case (-140):
                            {
                                // Restores both machines to their starting values.
                                step = epdfne.vyicga(8);
                                state = -6;
                                continue;
                            }

                        case (-139):
                            {
                                switch (step)
                                {
                                    case 141:
                                        {
                                            // Formats the remainder; text stays null until this
                                            // case runs.
                                            text = remainder.ToString(epdfnd.vyicfx(47327));
                                            step = epdfne.vyicga(16);
                                            break;
                                        }

                                    case 142:
                                        {
                                            step = 6;
                                            break;
                                        }

                                    case 143:
                                        {
                                            // Length gate on text plus suffix; a shorter string
                                            // moves step on through 24 ^ key.
                                            if ((text + epdfnd.vyicfx(47304)).ToArray().Count<char>() >= epdfne.vyicga(6))
                                            {
                                                proceed = true;
                                                continue;
                                            }

                                            step = 24;
                                            break;
                                        }

                                    case 144:
                                        {
                                            // Ends validation here with a bool; the later steps
                                            // and epdfic.qnjopl are skipped.
                                            return epdfne.vyicga(0) != 0;
                                        }

                                    default:
                                        {
                                            // Leaves step as it is and moves the outer state to a
                                            // value from epdfng.vyichc(94).
                                            state = epdfng.vyichc(94);
                                            continue;
                                        }
                                }

                                // Re-keys step with epdfne.vyicga(1102) after each handled inner
                                // case.
                                step ^= epdfne.vyicga(1102);
                                state = IronXL.Converters.NamespaceDoc.xokyfq(93);
                                continue;
                            }

                        case (-138):
                            {
                                step ^= epdfne.vyicga(1102);
                                state = IronXL.Converters.NamespaceDoc.xokyfq(93);
                                continue;
                            }
                    }

                    state = IronXL.Converters.NamespaceDoc.xokyfq(93);
                }
            }

            // Passes on the reduced and possibly mixed seed.
            return LicenseCheckStep3.Check(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Third check step; positive outer labels 134 to 137.
    /// </summary>
    internal static class LicenseCheckStep3
    {
        /// <summary>
        /// Reduces by epdfne.vyicga(960), and within the bound from epdfne.vyicga(961) mixes with
        /// epdfne.vyicga(962), formats the remainder by epdfne.vyicga(963), and either returns a
        /// bool or continues to LicenseCheckStep4.
        /// </summary>
        internal static bool Check(ulong seed, string? licenseKey, epdflf context)
        {
            string? text = null;
            seed = seed % (ulong)(long)epdfne.vyicga(960);
            if ((decimal)seed < new decimal(epdfne.vyicga(961)))
            {
                // Mixes only when the remainder by epdfne.vyicga(819) is below epdfne.vyicga(757).
                if (seed % (ulong)(long)epdfne.vyicga(819) < (ulong)(long)epdfne.vyicga(757))
                {
                    seed = seed ^ (ulong)epdfne.vyicga(962);
                }

                var remainder = seed % (ulong)(long)epdfne.vyicga(963);
                // step starts from epdfne.vyicga(652) and the outer state from 15, both re-keyed
                // each pass (the state with epdfne.vyicga(565)).
                var step = epdfne.vyicga(652);
                var state = 15;
                var proceed = false;
                while (!proceed)
                {
                    state ^= epdfne.vyicga(565);
                    switch (state)
                    {
                        case 134:
                            {
                                // Restores both machines to their starting values.
                                step = epdfne.vyicga(652);
                                state = 15;
                                continue;
                            }

                        case 135:
                            {
                                state = 1;
                                continue;
                            }

                        case 136:
                            {
                                switch (step)
                                {
                                    case 140:
                                        {
                                            // Length gate; reaching the threshold exits to
                                            // LicenseCheckStep4.
                                            if ((text + epdfnd.vyicfx(47359)).ToArray().Count<char>() >= epdfne.vyicga(6))
                                            {
                                                proceed = true;
                                                continue;
                                            }

                                            step = 30;
                                            break;
                                        }

                                    case 141:
                                        {
                                            step = 28;
                                            break;
                                        }

                                    case 142:
                                        {
                                            // Formats the remainder into text.
                                            text = remainder.ToString(epdfnd.vyicfx(47258));
                                            step = epdfne.vyicga(38);
                                            break;
                                        }

                                    case 143:
                                        {
                                            // Ends validation with this bool, skipping
                                            // LicenseCheckStep4 and epdfic.qnjopl.
                                            return epdfne.vyicga(0) != 0;
                                        }

                                    default:
                                        {
                                            // An unmatched step moves the outer state through 0 ^
                                            // key, which is the key itself.
                                            state = 0;
                                            continue;
                                        }
                                }

                                // Re-keys step with epdfne.vyicga(1099).
                                step ^= epdfne.vyicga(1099);
                                state = epdfne.vyicga(24);
                                continue;
                            }

                        case 137:
                            {
                                step ^= epdfne.vyicga(1099);
                                state = epdfne.vyicga(24);
                                continue;
                            }
                    }

                    state = epdfne.vyicga(24);
                }
            }

            // Passes on the seed after this step's reduction and any mix.
            return LicenseCheckStep4.Check(seed, licenseKey, context);
        }
    }

    /// <summary>
    /// Last check step before epdfic.qnjopl; its inner labels are negative.
    /// </summary>
    internal static class LicenseCheckStep4
    {
        /// <summary>
        /// Reduces by epdfne.vyicga(964), and within the bound from epdfne.vyicga(17) mixes with
        /// epdfne.vyicga(966), formats the remainder by epdfne.vyicga(967), and either returns a
        /// bool or calls epdfic.qnjopl.
        /// </summary>
        internal static bool Check(ulong seed, string? licenseKey, epdflf context)
        {
            string? text = null;
            seed = seed % (ulong)(long)epdfne.vyicga(964);
            if ((decimal)seed < new decimal(epdfne.vyicga(17)))
            {
                // Mixes only when the remainder by epdfne.vyicga(965) is below epdfne.vyicga(31).
                if (seed % (ulong)(long)epdfne.vyicga(965) < (ulong)(long)epdfne.vyicga(31))
                {
                    seed = seed ^ (ulong)epdfne.vyicga(966);
                }

                var remainder = seed % (ulong)(long)epdfne.vyicga(967);
                // step starts from NamespaceDoc.xokyfq(86) and the outer state from
                // epdfne.vyicga(5), keyed with epdfne.vyicga(87).
                var step = IronXL.Converters.NamespaceDoc.xokyfq(86);
                var state = epdfne.vyicga(5);
                var proceed = false;
                while (!proceed)
                {
                    state ^= epdfne.vyicga(87);
                    switch (state)
                    {
                        case 138:
                            {
                                step = IronXL.Converters.NamespaceDoc.xokyfq(86);
                                state = epdfne.vyicga(5);
                                continue;
                            }

                        case 139:
                            {
                                state = 4;
                                continue;
                            }

                        case 140:
                            {
                                switch (step)
                                {
                                    case (-139):
                                        {
                                            // Formats the remainder into text; step then moves to
                                            // -2 ^ key.
                                            text = remainder.ToString(epdfnd.vyicfx(47253));
                                            step = -2;
                                            break;
                                        }

                                    case (-138):
                                        {
                                            step = -1;
                                            break;
                                        }

                                    case (-137):
                                        {
                                            // Length gate; reaching the threshold exits the loop
                                            // toward epdfic.qnjopl.
                                            if ((text + epdfnd.vyicfx(47255)).ToArray().Count<char>() >= epdfne.vyicga(6))
                                            {
                                                proceed = true;
                                                continue;
                                            }

                                            step = epdfng.vyichc(84);
                                            break;
                                        }

                                    case (-136):
                                        {
                                            // Returns this bool as the result of Validate without
                                            // calling epdfic.qnjopl.
                                            return epdfne.vyicga(0) != 0;
                                        }

                                    default:
                                        {
                                            state = 5;
                                            continue;
                                        }
                                }

                                // Re-keys step with epdfne.vyicga(445).
                                step ^= epdfne.vyicga(445);
                                state = epdfne.vyicga(6);
                                continue;
                            }

                        case 141:
                            {
                                step ^= epdfne.vyicga(445);
                                state = epdfne.vyicga(6);
                                continue;
                            }
                    }

                    state = epdfne.vyicga(6);
                }
            }

            // Final hand-off of the check chain; its result becomes Validate's return value, and
            // any exception it throws is wrapped by Validate.
            return epdfic.qnjopl(seed, licenseKey, context);
        }
    }
}
