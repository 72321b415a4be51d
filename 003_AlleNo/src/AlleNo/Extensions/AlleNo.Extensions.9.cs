/*
 * Passes a seed, a license key and a license object down a chain of nine methods, each in its own
 * class: jdnicf.aexusu, then jdnicg through jdnicm, ending in jdnicn.uhrexp, which may hand the
 * key and license on to jdnihy.sigmqu. Each of the first eight steps reduces the seed modulo a
 * helper-supplied value and runs a switch loop whose state is XORed with a key on every pass. That
 * loop may XOR the seed once more, or set a flag that skips a second loop. The second loop turns a
 * remainder into a hash and tests the length of its text, and one of its cases returns at once.
 * Because each forward call comes only after both loops, that return ends the whole chain. The key
 * and license are passed along unchanged; only the seed is transformed, and jdnicn keeps one
 * static flag that all calls share.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class jdnicf
    {
        /// <summary>
        /// First link of the chain. What reaches jdnicg is the seed after this method's modulo and
        /// optional XOR, or nothing at all if the second loop reaches its return case.
        /// </summary>
        internal static void aexusu(ulong seed, string licenseKey, jdnijy license)
        {
            // Starts at 0, so if the length test below runs before the hash case, it tests the
            // text of 0.
            int hash = default;
            // Everything below works on this reduced seed, including the value forwarded to
            // jdnicg.
            seed %= (ulong)jdnilx.uuqnfg(435);
            // Set only by the threshold case. It skips the hash loop but not the forward call at
            // the end of the method.
            bool skipRemainder = false;
            bool searching = true;
            // The state is kept in encoded form. The top of the loop XORs it with a key before the
            // switch, so each literal assigned in a case selects the next case only after that
            // XOR. Changing the key or one literal without the others reroutes the loop.
            int state = jdniid.rhbhtj(25);
            while (searching)
            {
                state ^= jdnilx.uuqnfg(67);
                switch (state)
                {
                    case -71:
                        // Ends the loop with the seed untouched once its remainder reaches the
                        // bound; otherwise it moves on to another encoded state.
                        if (seed % (ulong)jdnilx.uuqnfg(437) >= (ulong)jdnilx.uuqnfg(6))
                        {
                            searching = false;
                            break;
                        }

                        state = -3;
                        break;
                    case -70:
                        state = -5;
                        break;
                    case -69:
                        // A seed at or above this threshold ends the loop and marks the hash loop
                        // to be skipped, leaving the seed as it was.
                        if (seed >= (ulong)jdnilx.uuqnfg(436))
                        {
                            skipRemainder = true;
                            searching = false;
                            break;
                        }

                        state = jdniil.romidx(24);
                        break;
                    case -68:
                        // The only change made to the seed in this loop. The XORed value is what
                        // the remainder below and jdnicg then receive.
                        seed ^= (ulong)jdnilx.uuqnfg(438);
                        searching = false;
                        break;
                    // An encoded value that matches no case resets to the start value, so the
                    // search restarts instead of ending.
                    default:
                        state = jdniid.rhbhtj(25);
                        break;
                }
            }

            if (!skipRemainder)
            {
                // Computed once from the final seed; the loop below only reads it.
                var remainder = seed % (ulong)jdnilx.uuqnfg(439);
                // A second, separate state machine with its own start value and key, so its
                // literals are not interchangeable with those of the first loop.
                int step = IronXL.WorkBook.kcnbhf(39);
                searching = true;
                while (searching)
                {
                    step ^= jdnilx.uuqnfg(549);
                    switch (step)
                    {
                        case -75:
                            // Formats the remainder with a helper-supplied format string and keeps
                            // only the string's hash code.
                            hash = remainder.ToString(jdnilw.uuqnfd(11132)).GetHashCode();
                            step = -2;
                            break;
                        case -74:
                            step = -1;
                            break;
                        case -73:
                            // Counts the characters of the hash text plus a helper string, which
                            // is the same as its Length. The loop ends once the count reaches the
                            // bound.
                            if ((hash.ToString() + jdnilw.uuqnfd(11122)).ToArray().Count() >= jdnilx.uuqnfg(6))
                            {
                                searching = false;
                                break;
                            }

                            step = IronXL.WorkBook.kcnbhf(45);
                            break;
                        case -72:
                            // Leaves the method entirely, so jdnicg and every later step is not
                            // called on this path.
                            return;
                        default:
                            step = IronXL.WorkBook.kcnbhf(39);
                            break;
                    }
                }
            }

            // Reached when the first loop set skipRemainder or when the length test ended the
            // second loop. The key and license go on exactly as received.
            jdnicg.bbfyou(seed, licenseKey, license);
        }
    }

    internal static class jdnicg
    {
        /// <summary>
        /// Second link, called only from jdnicf. It follows the same two-loop pattern with its own
        /// moduli, thresholds and start values, then forwards to jdnich.
        /// </summary>
        internal static void bbfyou(ulong seed, string licenseKey, jdnijy license)
        {
            int hash = default;
            // The seed arriving here has already been reduced and possibly XORed by jdnicf; this
            // step reduces it again by its own modulus.
            seed %= (ulong)jdnilx.uuqnfg(440);
            bool skipRemainder = false;
            bool searching = true;
            // Encoded start state; the XOR at the top of the loop turns it into a case label
            // before the first switch.
            int state = jdnilx.uuqnfg(12);
            while (searching)
            {
                state ^= jdnilx.uuqnfg(67);
                switch (state)
                {
                    case 69:
                        // Ends the loop without changing the seed once the remainder test passes.
                        if (seed % (ulong)jdnilx.uuqnfg(442) >= (ulong)jdnilx.uuqnfg(12))
                        {
                            searching = false;
                            break;
                        }

                        state = jdnilx.uuqnfg(46);
                        break;
                    case 70:
                        // At or above this threshold the hash loop is skipped, but the call to
                        // jdnich still happens.
                        if (seed >= (ulong)jdnilx.uuqnfg(441))
                        {
                            skipRemainder = true;
                            searching = false;
                            break;
                        }

                        state = 4;
                        break;
                    case 71:
                        state = 6;
                        break;
                    case 72:
                        // XORs the seed, and that XORed seed is carried into the remainder and on
                        // to jdnich.
                        seed ^= (ulong)jdnilx.uuqnfg(443);
                        searching = false;
                        break;
                    default:
                        state = jdnilx.uuqnfg(12);
                        break;
                }
            }

            if (!skipRemainder)
            {
                // The remainder comes from the final seed, after any XOR in the loop above.
                var remainder = seed % (ulong)jdnilx.uuqnfg(171);
                int step = jdniid.rhbhtj(15);
                searching = true;
                while (searching)
                {
                    step ^= jdnilx.uuqnfg(549);
                    switch (step)
                    {
                        case -69:
                            // Here the length test case comes first in the listing, but which case
                            // runs first depends only on the encoded start value and key. If it
                            // runs before the hash case, the hash is still 0.
                            if ((hash.ToString() + jdnilw.uuqnfd(11125)).ToArray().Count() >= jdnilx.uuqnfg(6))
                            {
                                searching = false;
                                break;
                            }

                            step = -9;
                            break;
                        case -68:
                            step = IronSoftware.Exceptions.LicensingException.kfUBLFPaRFGw(36);
                            break;
                        case -67:
                            // Stores the string hash of the formatted remainder for the length
                            // test.
                            hash = remainder.ToString(jdnilw.uuqnfd(11107)).GetHashCode();
                            step = -14;
                            break;
                        case -66:
                            // Returns before jdnich is called, ending the chain on this path.
                            return;
                        default:
                            step = jdniid.rhbhtj(15);
                            break;
                    }
                }
            }

            // Forwards the seed after this step's modulo and optional XOR, with the key and
            // license unchanged.
            jdnich.qsbxwp(seed, licenseKey, license);
        }
    }

    internal static class jdnich
    {
        /// <summary>
        /// Third link. It uses a different loop key from jdnicf and jdnicg, so its case labels and
        /// assigned literals only line up under that key.
        /// </summary>
        internal static void qsbxwp(ulong seed, string licenseKey, jdnijy license)
        {
            int hash = default;
            // A further modulo on the already reduced seed.
            seed %= (ulong)jdnilx.uuqnfg(444);
            bool skipRemainder = false;
            bool searching = true;
            int state = jdnilx.uuqnfg(40);
            while (searching)
            {
                state ^= jdnilx.uuqnfg(555);
                switch (state)
                {
                    case 67:
                        state = 11;
                        break;
                    case 68:
                        // Ends the loop with the seed unchanged when the remainder reaches the
                        // bound.
                        if (seed % (ulong)jdnilx.uuqnfg(446) >= (ulong)jdnilx.uuqnfg(14))
                        {
                            searching = false;
                            break;
                        }

                        state = 14;
                        break;
                    case 69:
                        // The threshold exit; the hash loop is skipped but jdnich still forwards
                        // to jdnici below.
                        if (seed >= (ulong)jdnilx.uuqnfg(445))
                        {
                            skipRemainder = true;
                            searching = false;
                            break;
                        }

                        state = jdnilx.uuqnfg(20);
                        break;
                    case 70:
                        // Changes the seed in place; jdnici receives this XORed value.
                        seed ^= (ulong)jdnilx.uuqnfg(447);
                        searching = false;
                        break;
                    default:
                        state = jdnilx.uuqnfg(40);
                        break;
                }
            }

            if (!skipRemainder)
            {
                // Computed after the first loop, so it reflects any XOR applied there.
                var remainder = seed % (ulong)jdnilx.uuqnfg(448);
                int step = jdnhyr.nnveaj(70);
                searching = true;
                while (searching)
                {
                    step ^= jdnilx.uuqnfg(500);
                    switch (step)
                    {
                        case -74:
                            // Hashes the remainder's text as produced by a helper-supplied format
                            // string.
                            hash = remainder.ToString(jdnilw.uuqnfd(11067)).GetHashCode();
                            step = -120;
                            break;
                        case -73:
                            // Compares the character count of the hash text plus a helper string
                            // with a bound, and stops the loop when it is reached.
                            if ((hash.ToString() + jdnilw.uuqnfd(11071)).ToArray().Count() >= jdnilx.uuqnfg(6))
                            {
                                searching = false;
                                break;
                            }

                            step = jdnhyr.nnveaj(68);
                            break;
                        case -72:
                            step = -121;
                            break;
                        case -71:
                            // An early return that skips jdnici and all later links.
                            return;
                        default:
                            step = jdnhyr.nnveaj(70);
                            break;
                    }
                }
            }

            // Passes on the seed after this step's changes; the key and license are unchanged.
            jdnici.ybehqz(seed, licenseKey, license);
        }
    }

    internal static class jdnici
    {
        /// <summary>
        /// Fourth link. The threshold case is listed before the remainder case here, but as
        /// elsewhere the order of execution is set by the encoded states, not by the listing.
        /// </summary>
        internal static void ybehqz(ulong seed, string licenseKey, jdnijy license)
        {
            int hash = default;
            // Reduces the seed again by this step's modulus.
            seed %= (ulong)jdnilx.uuqnfg(449);
            bool skipRemainder = false;
            bool searching = true;
            int state = IronXL.WorkBook.kcnbhf(39);
            while (searching)
            {
                state ^= jdnilx.uuqnfg(1082);
                switch (state)
                {
                    case -69:
                        // A seed at or above this threshold ends the loop and skips the hash loop.
                        if (seed >= (ulong)jdnilx.uuqnfg(450))
                        {
                            skipRemainder = true;
                            searching = false;
                            break;
                        }

                        state = -6;
                        break;
                    case -68:
                        state = -5;
                        break;
                    case -67:
                        // The remainder test ends the loop without touching the seed.
                        if (seed % (ulong)jdnilx.uuqnfg(451) >= (ulong)jdnilx.uuqnfg(7))
                        {
                            searching = false;
                            break;
                        }

                        state = IronSoftware.Exceptions.LicensingException.kfUBLFPaRFGw(42);
                        break;
                    case -66:
                        // XORs the seed before it is used for the remainder and passed to jdnicj.
                        seed ^= (ulong)jdnilx.uuqnfg(452);
                        searching = false;
                        break;
                    default:
                        state = IronXL.WorkBook.kcnbhf(39);
                        break;
                }
            }

            if (!skipRemainder)
            {
                // Taken from the possibly XORed seed.
                var remainder = seed % (ulong)jdnilx.uuqnfg(453);
                // The second loop here uses a different key again, so its literals such as -1, -3
                // and -4 are encoded for that key only.
                int step = IronXL.WorkBook.kcnbhf(33);
                searching = true;
                while (searching)
                {
                    step ^= jdnilx.uuqnfg(21);
                    switch (step)
                    {
                        case -72:
                            // Stores the hash of the formatted remainder.
                            hash = remainder.ToString(jdnilw.uuqnfd(11062)).GetHashCode();
                            step = -1;
                            break;
                        case -71:
                            // Ends the loop once the combined text is long enough; otherwise it
                            // moves to another encoded step.
                            if ((hash.ToString() + jdnilw.uuqnfd(11227)).ToArray().Count() >= jdnilx.uuqnfg(6))
                            {
                                searching = false;
                                break;
                            }

                            step = -3;
                            break;
                        case -70:
                            step = -4;
                            break;
                        case -69:
                            // Ends the method, and with it the chain, before jdnicj.
                            return;
                        default:
                            step = IronXL.WorkBook.kcnbhf(33);
                            break;
                    }
                }
            }

            // Forwards to the fifth link with the key and license untouched.
            jdnicj.ybayye(seed, licenseKey, license);
        }
    }

    internal static class jdnicj
    {
        /// <summary>
        /// Fifth link, with the same pattern and its own constants; it forwards to jdnick.
        /// </summary>
        internal static void ybayye(ulong seed, string licenseKey, jdnijy license)
        {
            int hash = default;
            // Reduces the seed by this step's modulus before any test.
            seed %= (ulong)jdnilx.uuqnfg(454);
            bool skipRemainder = false;
            bool searching = true;
            int state = jdniil.romidx(28);
            while (searching)
            {
                state ^= jdnilx.uuqnfg(48);
                switch (state)
                {
                    case -70:
                        // The threshold case: it ends the loop and skips the hash loop while
                        // leaving the seed as it is.
                        if (seed >= (ulong)jdnilx.uuqnfg(455))
                        {
                            skipRemainder = true;
                            searching = false;
                            break;
                        }

                        state = -7;
                        break;
                    case -69:
                        state = -2;
                        break;
                    case -68:
                        // Ends the loop unchanged when the remainder reaches the bound.
                        if (seed % (ulong)jdnilx.uuqnfg(456) >= (ulong)jdnilx.uuqnfg(46))
                        {
                            searching = false;
                            break;
                        }

                        state = jdniil.romidx(24);
                        break;
                    case -67:
                        // The XOR that changes the seed passed to jdnick.
                        seed ^= (ulong)jdnilx.uuqnfg(457);
                        searching = false;
                        break;
                    default:
                        state = jdniil.romidx(28);
                        break;
                }
            }

            if (!skipRemainder)
            {
                // Reflects any XOR applied in the loop above.
                var remainder = seed % (ulong)jdnilx.uuqnfg(458);
                int step = jdnilx.uuqnfg(1);
                searching = true;
                while (searching)
                {
                    step ^= jdnilx.uuqnfg(37);
                    switch (step)
                    {
                        case 66:
                            // Hash of the remainder formatted with a helper-supplied format
                            // string.
                            hash = remainder.ToString(jdnilw.uuqnfd(11216)).GetHashCode();
                            step = 7;
                            break;
                        case 67:
                            step = 0;
                            break;
                        case 68:
                            // Length test on the hash text plus a helper string; reaching the
                            // bound ends the loop.
                            if ((hash.ToString() + jdnilw.uuqnfd(11222)).ToArray().Count() >= jdnilx.uuqnfg(6))
                            {
                                searching = false;
                                break;
                            }

                            step = 6;
                            break;
                        case 69:
                            // Returns without calling jdnick.
                            return;
                        default:
                            step = jdnilx.uuqnfg(1);
                            break;
                    }
                }
            }

            // Forwards the transformed seed and the unchanged key and license.
            jdnick.hepedz(seed, licenseKey, license);
        }
    }

    internal static class jdnick
    {
        /// <summary>
        /// Sixth link; it forwards to jdnicl.
        /// </summary>
        internal static void hepedz(ulong seed, string licenseKey, jdnijy license)
        {
            int hash = default;
            // Further reduces the seed before the state loop.
            seed %= (ulong)jdnilx.uuqnfg(459);
            bool skipRemainder = false;
            bool searching = true;
            int state = jdnhxo.svgxts(56);
            while (searching)
            {
                state ^= jdnilx.uuqnfg(21);
                switch (state)
                {
                    case -64:
                        state = jdnhyr.nnveaj(68);
                        break;
                    case -63:
                        // Exits with the seed unchanged once its remainder reaches the bound.
                        if (seed % (ulong)jdnilx.uuqnfg(461) >= (ulong)jdnilx.uuqnfg(7))
                        {
                            searching = false;
                            break;
                        }

                        state = -123;
                        break;
                    case -62:
                        // A seed at or above the threshold skips the hash loop but still reaches
                        // the forward call.
                        if (seed >= (ulong)jdnilx.uuqnfg(460))
                        {
                            skipRemainder = true;
                            searching = false;
                            break;
                        }

                        state = -121;
                        break;
                    case -61:
                        // Alters the seed carried forward to jdnicl.
                        seed ^= (ulong)jdnilx.uuqnfg(462);
                        searching = false;
                        break;
                    default:
                        state = jdnhxo.svgxts(56);
                        break;
                }
            }

            if (!skipRemainder)
            {
                // Based on the seed as left by the first loop.
                var remainder = seed % (ulong)jdnilx.uuqnfg(463);
                int step = jdnhxo.svgxts(64);
                searching = true;
                while (searching)
                {
                    step ^= jdnilx.uuqnfg(500);
                    switch (step)
                    {
                        case -67:
                            // If this runs before the hash case, it tests the text of the initial
                            // 0 hash.
                            if ((hash.ToString() + jdnilw.uuqnfd(11261)).ToArray().Count() >= jdnilx.uuqnfg(6))
                            {
                                searching = false;
                                break;
                            }

                            step = -1;
                            break;
                        case -66:
                            // Stores the hash of the formatted remainder.
                            hash = remainder.ToString(jdnilw.uuqnfd(11252)).GetHashCode();
                            step = jdnhyr.nnveaj(67);
                            break;
                        case -65:
                            step = -128;
                            break;
                        case -64:
                            // Stops the chain here; jdnicl is not called.
                            return;
                        default:
                            step = jdnhxo.svgxts(64);
                            break;
                    }
                }
            }

            // Passes the seed on; the key and license are unchanged.
            jdnicl.ursivp(seed, licenseKey, license);
        }
    }

    internal static class jdnicl
    {
        /// <summary>
        /// Seventh link; it forwards to jdnicm.
        /// </summary>
        internal static void ursivp(ulong seed, string licenseKey, jdnijy license)
        {
            int hash = default;
            // Reduces the seed by this step's modulus.
            seed %= (ulong)jdnilx.uuqnfg(464);
            bool skipRemainder = false;
            bool searching = true;
            int state = IronXL.WorkBook.kcnbhf(45);
            while (searching)
            {
                state ^= jdnilx.uuqnfg(21);
                switch (state)
                {
                    case -73:
                        // The threshold case; the loop ends and the hash loop is skipped.
                        if (seed >= (ulong)jdnilx.uuqnfg(465))
                        {
                            skipRemainder = true;
                            searching = false;
                            break;
                        }

                        state = -1;
                        break;
                    case -72:
                        state = -2;
                        break;
                    case -71:
                        // The remainder case; the loop ends and the seed is kept.
                        if (seed % (ulong)jdnilx.uuqnfg(466) >= (ulong)jdnilx.uuqnfg(6))
                        {
                            searching = false;
                            break;
                        }

                        state = -4;
                        break;
                    case -70:
                        // XORs the seed that jdnicm will receive.
                        seed ^= (ulong)jdnilx.uuqnfg(467);
                        searching = false;
                        break;
                    default:
                        state = IronXL.WorkBook.kcnbhf(45);
                        break;
                }
            }

            if (!skipRemainder)
            {
                // The remainder modulus is looked up with a different index pattern from the other
                // steps, but the value is still taken from jdnilx.uuqnfg.
                var remainder = seed % (ulong)jdnilx.uuqnfg(388);
                int step = jdnhxo.svgxts(64);
                searching = true;
                while (searching)
                {
                    step ^= jdnilx.uuqnfg(23);
                    switch (step)
                    {
                        case -65:
                            // Ends the loop when the hash text plus a helper string reaches the
                            // length bound.
                            if ((hash.ToString() + jdnilw.uuqnfd(11167)).ToArray().Count() >= jdnilx.uuqnfg(6))
                            {
                                searching = false;
                                break;
                            }

                            step = -126;
                            break;
                        case -64:
                            step = jdnhxo.svgxts(54);
                            break;
                        case -63:
                            // Formats the remainder and keeps its string hash.
                            hash = remainder.ToString(jdnilw.uuqnfd(11158)).GetHashCode();
                            step = -1;
                            break;
                        case -62:
                            // An early return that ends the chain before jdnicm.
                            return;
                        default:
                            step = jdnhxo.svgxts(64);
                            break;
                    }
                }
            }

            // Forwards to the eighth link with the key and license unchanged.
            jdnicm.xkroln(seed, licenseKey, license);
        }
    }

    internal static class jdnicm
    {
        /// <summary>
        /// Eighth link; it prepares the seed for jdnicn.
        /// </summary>
        internal static void xkroln(ulong seed, string licenseKey, jdnijy license)
        {
            int hash = default;
            // The last modulo applied to the seed before jdnicn adds a time component.
            seed %= (ulong)jdnilx.uuqnfg(468);
            bool skipRemainder = false;
            bool searching = true;
            int state = jdnilx.uuqnfg(7);
            while (searching)
            {
                state ^= jdnilx.uuqnfg(67);
                switch (state)
                {
                    case 68:
                        // Ends the loop unchanged when the remainder test passes.
                        if (seed % (ulong)jdnilx.uuqnfg(470) >= (ulong)jdnilx.uuqnfg(14))
                        {
                            searching = false;
                            break;
                        }

                        state = jdnilx.uuqnfg(4);
                        break;
                    case 69:
                        // A seed at or above the threshold skips the hash loop.
                        if (seed >= (ulong)jdnilx.uuqnfg(469))
                        {
                            skipRemainder = true;
                            searching = false;
                            break;
                        }

                        state = 5;
                        break;
                    case 70:
                        state = 7;
                        break;
                    case 71:
                        // XORs the seed that jdnicn will use.
                        seed ^= (ulong)jdnilx.uuqnfg(471);
                        searching = false;
                        break;
                    default:
                        state = jdnilx.uuqnfg(7);
                        break;
                }
            }

            if (!skipRemainder)
            {
                // Taken from the seed as left by the first loop.
                var remainder = seed % (ulong)jdnilx.uuqnfg(472);
                int step = jdnilx.uuqnfg(20);
                searching = true;
                while (searching)
                {
                    step ^= jdnilx.uuqnfg(1081);
                    switch (step)
                    {
                        case 70:
                            // Length test on the hash text plus a helper string; passing it ends
                            // the loop.
                            if ((hash.ToString() + jdnilw.uuqnfd(11307)).ToArray().Count() >= jdnilx.uuqnfg(6))
                            {
                                searching = false;
                                break;
                            }

                            step = 13;
                            break;
                        case 71:
                            step = 3;
                            break;
                        case 72:
                            // Stores the hash of the remainder formatted with a helper-supplied
                            // format string.
                            hash = remainder.ToString(jdnilw.uuqnfd(11309)).GetHashCode();
                            step = jdnilx.uuqnfg(5);
                            break;
                        case 73:
                            // Returns before jdnicn, ending the chain.
                            return;
                        default:
                            step = jdnilx.uuqnfg(20);
                            break;
                    }
                }
            }

            // Hands the seed, key and license to the final step.
            jdnicn.uhrexp(seed, licenseKey, license);
        }
    }

    internal static class jdnicn
    {
        /// <summary>
        /// A static flag shared by every call in the process. It starts false, and once set to true
        /// nothing in this class sets it back.
        /// </summary>
        internal static bool acklsp;
        /// <summary>
        /// The last link of the void chain. It either returns early on the flag or calls
        /// jdnihy.sigmqu with only the key and license; the seed goes no further.
        /// </summary>
        internal static void uhrexp(ulong seed, string licenseKey, jdnijy license)
        {
            // DateTime.Now.Millisecond is 0 to 999, so the seed varies with the time of the call.
            seed += (ulong)DateTime.Now.Millisecond;
            // Built from the time-adjusted seed, helper strings and the license key.
            var marker = seed.ToString() + jdnilw.uuqnfd(11480) + licenseKey + jdnilw.uuqnfd(11486);
            if (!acklsp)
            {
                // Evaluated only while the flag is still false, so after the first true result no
                // further comparisons are made.
                acklsp = marker == seed.ToString(jdnilw.uuqnfd(11479));
            }

            // With the flag set, this call and every later one return here without reaching
            // jdnihy.sigmqu.
            if (acklsp)
            {
                return;
            }

            // Reached only while the flag is false. The key and license are those passed into
            // jdnicf, unchanged along the way.
            jdnihy.sigmqu(licenseKey, license);
        }
    }
}
