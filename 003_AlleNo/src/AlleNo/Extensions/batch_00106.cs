/*
 * Sixteen static classes form a fixed chain in which each Run narrows a 64-bit seed, may XOR it
 * once, and passes it with the unchanged value and context to the next class; the last class hands
 * all three to xlireo.oqgkgf. No fields are shared, and seed is the only value that changes as it
 * moves down the chain. Every Run has the same shape: a first dispatch loop reduces seed and then
 * stops, raises skipHash, or XORs seed, and a second loop, run only when skipHash stays false,
 * hashes a remainder's formatted text and checks the length of a derived string. Divisors, bounds,
 * thresholds, XOR keys and start codes all come from the xliroj, xliras, xlirnu and xlirld
 * lookups, so those tables, not the literals alone, decide the path. A returning case in any
 * second loop ends the whole chain at that step.
 */
namespace AlleNo.Extensions
{
    /// <summary>
    /// No other step here calls this class, so the seed it gets has not been reduced by an earlier
    /// link.
    /// </summary>
    internal static class KeyCheckStep01
    {
        /// <summary>
        /// Runs the two loops and then calls KeyCheckStep02, unless the second loop reaches its
        /// returning case; value and context are never read here, only passed on.
        /// </summary>
        internal static void Run(ulong seed, string value, xlirmm context)
        {
            // hash starts at zero and only the hashing case writes it, so a length check that runs
            // before that case measures the text of 0.
            int hash = 0;
            // After this line seed is below the looked-up divisor. The int result is widened
            // through long, so a negative lookup becomes a very large ulong divisor, while a
            // lookup of zero makes % throw DivideByZeroException.
            seed %= (ulong)(long)xliroj.ynfrlj(318);
            // Only the bound-check case sets skipHash, and skipHash alone decides whether the
            // hashing loop runs.
            bool skipHash = false;
            bool searching = true;
            // state holds a code that has not yet been XORed. Each pass XORs it before the switch,
            // so the values assigned inside the cases are not the labels they lead to.
            int state = xliroj.ynfrlj(4);
            while (searching)
            {
                // Because the XOR comes before the switch, the labels 53 to 56 are what the codes
                // must become. Changing an assigned literal or the key changes which case runs
                // next.
                state ^= xliroj.ynfrlj(65);
                switch (state)
                {
                    case 53:
                        // Ends the loop when seed's remainder by another lookup reaches a
                        // threshold. seed and skipHash stay as they are, so the hashing loop still
                        // runs.
                        if (seed % (ulong)(long)xliroj.ynfrlj(320) >= (ulong)(long)xliroj.ynfrlj(6)) { searching = false; break; }
                        state = xliroj.ynfrlj(43);
                        break;
                    case 54:
                        state = 7;
                        break;
                    case 55:
                        // If the reduced seed is at or above this bound, skipHash is raised and
                        // the loop ends, so no hash is made and control goes straight to the next
                        // step.
                        if (seed >= (ulong)(long)xliroj.ynfrlj(319)) { skipHash = true; searching = false; break; }
                        state = 4;
                        break;
                    case 56:
                        // After the reduction this is the only place seed changes. The XOR can
                        // push it past the bounds checked above, and every later step receives the
                        // altered value.
                        seed ^= (ulong)xliroj.ynfrlj(321);
                        searching = false;
                        break;
                    default:
                        // An unlabeled code resets state to its start value, so the loop ends only
                        // if that start value, XORed with the key, reaches a stopping case.
                        state = xliroj.ynfrlj(4);
                        break;
                }
            }
            if (!skipHash)
            {
                // remainder is used only to make formatted text; seed is left unchanged by this
                // stage.
                ulong remainder = seed % (ulong)(long)xliroj.ynfrlj(322);
                // The check loop has its own start code and its own XOR key, decoded the same way
                // as the first loop.
                int step = xliras.kyrnxr(29);
                bool checking = true;
                while (checking)
                {
                    step ^= xliroj.ynfrlj(801);
                    switch (step)
                    {
                        case -51:
                            // Formats remainder with a looked-up format string and hashes the
                            // text. On .NET Core and later, string hashes are randomized per
                            // process, so hash, and the length derived from it, can differ between
                            // runs with the same seed.
                            hash = remainder.ToString(xliroi.ynfrlg(30697)).GetHashCode();
                            step = -6;
                            break;
                        case -50:
                            // Counts the characters of hash's decimal text followed by a looked-up
                            // string. A negative hash adds a sign character, so the count can
                            // change with the hash's sign alone. Reaching the threshold ends the
                            // loop normally.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(30699)))
                                >= xliroj.ynfrlj(6)) { checking = false; break; }
                            step = -28;
                            break;
                        case -49:
                            step = -5;
                            break;
                        case -48:
                            // Leaves Run before the call below, so no later step runs for this
                            // seed and xlireo.oqgkgf is not reached through this chain.
                            return;
                        default:
                            step = xliras.kyrnxr(29);
                            break;
                    }
                }
            }
            // Reached when the first loop stopped, or when the check loop ended through its
            // threshold case. seed carries any reduction and XOR made above.
            KeyCheckStep02.Run(seed, value, context);
        }
    }

    /// <summary>
    /// Second link. Its layout matches KeyCheckStep01, but its first-loop labels run from -56 to
    /// -53, so start code XOR key must come out negative.
    /// </summary>
    internal static class KeyCheckStep02
    {
        internal static void Run(ulong seed, string value, xlirmm context)
        {
            int hash = 0;
            // Reducing again leaves seed below this step's divisor, whatever the previous step's
            // XOR produced.
            seed %= (ulong)(long)xliroj.ynfrlj(323);
            bool skipHash = false;
            bool searching = true;
            // The start code comes from xliras. If it does not XOR with the key below into one of
            // the four labels, the default case keeps restoring it, and the loop never finishes.
            int state = xliras.kyrnxr(29);
            while (searching)
            {
                state ^= xliroj.ynfrlj(65);
                switch (state)
                {
                    case -56:
                        // Case order in the source has no effect, since a switch matches by value;
                        // the order of execution follows the chain of codes.
                        if (seed >= (ulong)(long)xliroj.ynfrlj(324)) { skipHash = true; searching = false; break; }
                        state = -5;
                        break;
                    case -55:
                        state = xliras.kyrnxr(23);
                        break;
                    case -54:
                        // The threshold case. It stops the loop and leaves skipHash false, so the
                        // check loop below runs.
                        if (seed % (ulong)(long)xliroj.ynfrlj(325) >= (ulong)(long)xliroj.ynfrlj(6)) { searching = false; break; }
                        state = -6;
                        break;
                    case -53:
                        // The XOR case also ends the first loop, so seed is XORed at most once per
                        // Run.
                        seed ^= (ulong)xliroj.ynfrlj(326);
                        searching = false;
                        break;
                    default:
                        state = xliras.kyrnxr(29);
                        break;
                }
            }
            if (!skipHash)
            {
                // The hashing divisor is a separate lookup from the one used on seed above.
                ulong remainder = seed % (ulong)(long)xliroj.ynfrlj(327);
                int step = xliroj.ynfrlj(12);
                bool checking = true;
                while (checking)
                {
                    step ^= xliroj.ynfrlj(552);
                    switch (step)
                    {
                        case 57:
                            // The text is hashed, and step is set to a code meant to reach the
                            // length check on the next pass.
                            hash = remainder.ToString(xliroi.ynfrlg(30683)).GetHashCode();
                            step = 5;
                            break;
                        case 58:
                            step = 4;
                            break;
                        case 59:
                            // Same length test as the first step, but with a different looked-up
                            // suffix string; the threshold index is shared.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(30677)))
                                >= xliroj.ynfrlj(6)) { checking = false; break; }
                            step = 2;
                            break;
                        case 60:
                            // Early exit: KeyCheckStep03 and everything after it are skipped.
                            return;
                        default:
                            step = xliroj.ynfrlj(12);
                            break;
                    }
                }
            }
            // Hands on the seed as narrowed and possibly XORed here.
            KeyCheckStep03.Run(seed, value, context);
        }
    }

    /// <summary>
    /// Third link. The roles of its labels are swapped compared with the first step: 58 is the
    /// threshold check and 59 the bound check.
    /// </summary>
    internal static class KeyCheckStep03
    {
        internal static void Run(ulong seed, string value, xlirmm context)
        {
            int hash = 0;
            // Each link reduces by its own divisor lookup, so the seed's range changes from step
            // to step.
            seed %= (ulong)(long)xliroj.ynfrlj(328);
            bool skipHash = false;
            bool searching = true;
            int state = xliroj.ynfrlj(24);
            while (searching)
            {
                state ^= xliroj.ynfrlj(21);
                switch (state)
                {
                    case 57:
                        state = 10;
                        break;
                    case 58:
                        // The threshold index differs from the earlier steps, so this step can end
                        // without hashing at a different cut-off.
                        if (seed % (ulong)(long)xliroj.ynfrlj(330) >= (ulong)(long)xliroj.ynfrlj(37)) { searching = false; break; }
                        state = xliroj.ynfrlj(51);
                        break;
                    case 59:
                        // A seed at or above this bound skips the hash stage entirely and
                        // continues to KeyCheckStep04.
                        if (seed >= (ulong)(long)xliroj.ynfrlj(329)) { skipHash = true; searching = false; break; }
                        state = 9;
                        break;
                    case 60:
                        // The one XOR for this step; it also ends the loop.
                        seed ^= (ulong)xliroj.ynfrlj(331);
                        searching = false;
                        break;
                    default:
                        // Resets to the start code so that the next XOR produces the same first
                        // code again.
                        state = xliroj.ynfrlj(24);
                        break;
                }
            }
            if (!skipHash)
            {
                ulong remainder = seed % (ulong)(long)xliroj.ynfrlj(332);
                // The check loop's start value comes from xliras and its key from xliroj, so both
                // tables must agree for a labeled code to come up.
                int step = xliras.kyrnxr(28);
                bool checking = true;
                while (checking)
                {
                    step ^= xliroj.ynfrlj(26);
                    switch (step)
                    {
                        case -54:
                            // Here the length check is the lowest label. If it runs before the
                            // hashing case, it measures the text of zero.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(30660)))
                                >= xliroj.ynfrlj(6)) { checking = false; break; }
                            step = -9;
                            break;
                        case -53:
                            step = -15;
                            break;
                        case -52:
                            // Hashing with a format string picked for this step.
                            hash = remainder.ToString(xliroi.ynfrlg(30653)).GetHashCode();
                            step = -16;
                            break;
                        case -51:
                            // Returning here stops the chain at step three.
                            return;
                        default:
                            step = xliras.kyrnxr(28);
                            break;
                    }
                }
            }
            // Normal exit to the fourth link.
            KeyCheckStep04.Run(seed, value, context);
        }
    }

    /// <summary>
    /// Fourth link, with first-loop labels 52 to 55 and the bound check as the lowest.
    /// </summary>
    internal static class KeyCheckStep04
    {
        internal static void Run(ulong seed, string value, xlirmm context)
        {
            int hash = 0;
            // seed is again brought below a new divisor before any comparison.
            seed %= (ulong)(long)xliroj.ynfrlj(333);
            bool skipHash = false;
            bool searching = true;
            int state = xliroj.ynfrlj(37);
            while (searching)
            {
                state ^= xliroj.ynfrlj(552);
                switch (state)
                {
                    case 52:
                        // If seed reaches this bound, both the hash and the XOR are skipped for
                        // this step.
                        if (seed >= (ulong)(long)xliroj.ynfrlj(334)) { skipHash = true; searching = false; break; }
                        state = 8;
                        break;
                    case 53:
                        state = 11;
                        break;
                    case 54:
                        // The threshold test uses the same threshold index as the third step but a
                        // different divisor.
                        if (seed % (ulong)(long)xliroj.ynfrlj(335) >= (ulong)(long)xliroj.ynfrlj(37)) { searching = false; break; }
                        state = 9;
                        break;
                    case 55:
                        // XOR with this step's own key value.
                        seed ^= (ulong)xliroj.ynfrlj(336);
                        searching = false;
                        break;
                    default:
                        state = xliroj.ynfrlj(37);
                        break;
                }
            }
            if (!skipHash)
            {
                ulong remainder = seed % (ulong)(long)xliroj.ynfrlj(337);
                // Unlike most steps, the check loop starts from a high lookup index, and its key
                // comes from yet another index.
                int step = xliroj.ynfrlj(1079);
                bool checking = true;
                while (checking)
                {
                    step ^= xliroj.ynfrlj(317);
                    switch (step)
                    {
                        case 62:
                            // Length test; when it fails, step is set to 118, a literal that must
                            // XOR into one of the labels 62 to 65.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(30646)))
                                >= xliroj.ynfrlj(6)) { checking = false; break; }
                            step = 118;
                            break;
                        case 63:
                            step = xliroj.ynfrlj(24);
                            break;
                        case 64:
                            // Hash of the formatted remainder; the next code is meant to lead on
                            // to the other cases.
                            hash = remainder.ToString(xliroi.ynfrlg(30639)).GetHashCode();
                            step = 9;
                            break;
                        case 65:
                            // Ends Run without calling KeyCheckStep05.
                            return;
                        default:
                            step = xliroj.ynfrlj(1079);
                            break;
                    }
                }
            }
            // Passes control on to the fifth link.
            KeyCheckStep05.Run(seed, value, context);
        }
    }

    /// <summary>
    /// Fifth link. Its start code comes from xlirnu, and its first-loop labels are negative.
    /// </summary>
    internal static class KeyCheckStep05
    {
        internal static void Run(ulong seed, string value, xlirmm context)
        {
            int hash = 0;
            // The first reduction bounds seed before the bound and threshold cases compare it.
            seed %= (ulong)(long)xliroj.ynfrlj(338);
            bool skipHash = false;
            bool searching = true;
            int state = xlirnu.flvafw(18);
            while (searching)
            {
                state ^= xliroj.ynfrlj(526);
                switch (state)
                {
                    case -55:
                        state = -1;
                        break;
                    case -54:
                        // The bound check here is label -54; raising skipHash sends seed on
                        // without hashing.
                        if (seed >= (ulong)(long)xliroj.ynfrlj(339)) { skipHash = true; searching = false; break; }
                        state = -3;
                        break;
                    case -53:
                        // This step's remainder test uses a divisor index outside the run of
                        // indices the earlier steps take in order.
                        if (seed % (ulong)(long)xliroj.ynfrlj(129) >= (ulong)(long)xliroj.ynfrlj(4)) { searching = false; break; }
                        state = -6;
                        break;
                    case -52:
                        // The single XOR this step can apply to seed.
                        seed ^= (ulong)xliroj.ynfrlj(340);
                        searching = false;
                        break;
                    default:
                        // The reset value is the same xlirnu start code, so the first code is
                        // recomputed each time.
                        state = xlirnu.flvafw(18);
                        break;
                }
            }
            if (!skipHash)
            {
                // Produces the value whose text is hashed below.
                ulong remainder = seed % (ulong)(long)xliroj.ynfrlj(341);
                int step = xliroj.ynfrlj(53);
                bool checking = true;
                while (checking)
                {
                    step ^= xliroj.ynfrlj(35);
                    switch (step)
                    {
                        case 50:
                            // The hashing case sets step from a lookup rather than a literal.
                            hash = remainder.ToString(xliroi.ynfrlg(30624)).GetHashCode();
                            step = xliroj.ynfrlj(24);
                            break;
                        case 51:
                            step = 15;
                            break;
                        case 52:
                            // The character count is compared with the shared threshold index, and
                            // meeting it ends the loop.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(30626)))
                                >= xliroj.ynfrlj(6)) { checking = false; break; }
                            step = 9;
                            break;
                        case 53:
                            // Early return that cuts the chain before KeyCheckStep06.
                            return;
                        default:
                            step = xliroj.ynfrlj(53);
                            break;
                    }
                }
            }
            // Continues with the sixth link.
            KeyCheckStep06.Run(seed, value, context);
        }
    }

    /// <summary>
    /// Sixth link. Its bound check is label 57 and its threshold check label 55.
    /// </summary>
    internal static class KeyCheckStep06
    {
        internal static void Run(ulong seed, string value, xlirmm context)
        {
            int hash = 0;
            // Reduces by this step's divisor, so seed starts below that value here.
            seed %= (ulong)(long)xliroj.ynfrlj(342);
            bool skipHash = false;
            bool searching = true;
            int state = xliroj.ynfrlj(53);
            while (searching)
            {
                state ^= xliroj.ynfrlj(317);
                switch (state)
                {
                    case 55:
                        // The threshold check. If the remainder is below the threshold, state
                        // becomes 13, which the next XOR must turn into a label.
                        if (seed % (ulong)(long)xliroj.ynfrlj(344) >= (ulong)(long)xliroj.ynfrlj(4)) { searching = false; break; }
                        state = 13;
                        break;
                    case 56:
                        state = xliroj.ynfrlj(51);
                        break;
                    case 57:
                        // The bound check: at or above the bound, the hash loop is skipped.
                        if (seed >= (ulong)(long)xliroj.ynfrlj(343)) { skipHash = true; searching = false; break; }
                        state = 0;
                        break;
                    case 58:
                        // XOR step; seed's new value carries through to step seven onward.
                        seed ^= (ulong)xliroj.ynfrlj(345);
                        searching = false;
                        break;
                    default:
                        state = xliroj.ynfrlj(53);
                        break;
                }
            }
            if (!skipHash)
            {
                ulong remainder = seed % (ulong)(long)xliroj.ynfrlj(346);
                // The check loop starts from xlirnu and its key comes from a separate xliroj
                // index.
                int step = xlirnu.flvafw(22);
                bool checking = true;
                while (checking)
                {
                    step ^= xliroj.ynfrlj(1046);
                    switch (step)
                    {
                        case -59:
                            // A failed length check sets step from xlirnu instead of a literal.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(30605)))
                                >= xliroj.ynfrlj(6)) { checking = false; break; }
                            step = xlirnu.flvafw(30);
                            break;
                        case -58:
                            step = -1;
                            break;
                        case -57:
                            // Hashes remainder's text formatted with this step's looked-up format.
                            hash = remainder.ToString(xliroi.ynfrlg(30602)).GetHashCode();
                            step = -4;
                            break;
                        case -56:
                            // Stops the chain here.
                            return;
                        default:
                            step = xlirnu.flvafw(22);
                            break;
                    }
                }
            }
            // Goes on to the seventh link.
            KeyCheckStep07.Run(seed, value, context);
        }
    }

    /// <summary>
    /// Seventh link. Its first-loop labels run from 54 to 57.
    /// </summary>
    internal static class KeyCheckStep07
    {
        internal static void Run(ulong seed, string value, xlirmm context)
        {
            int hash = 0;
            // Brings seed below the seventh divisor.
            seed %= (ulong)(long)xliroj.ynfrlj(347);
            bool skipHash = false;
            bool searching = true;
            int state = xliroj.ynfrlj(5);
            while (searching)
            {
                state ^= xliroj.ynfrlj(801);
                switch (state)
                {
                    case 54:
                        // Raising skipHash here also ends the loop, so the XOR case below is not
                        // reached in this call.
                        if (seed >= (ulong)(long)xliroj.ynfrlj(348)) { skipHash = true; searching = false; break; }
                        state = 3;
                        break;
                    case 55:
                        // The threshold index differs from the neighbouring steps.
                        if (seed % (ulong)(long)xliroj.ynfrlj(349) >= (ulong)(long)xliroj.ynfrlj(12)) { searching = false; break; }
                        state = 13;
                        break;
                    case 56:
                        state = 12;
                        break;
                    case 57:
                        // XORs seed; the new value is what KeyCheckStep08 receives.
                        seed ^= (ulong)xliroj.ynfrlj(350);
                        searching = false;
                        break;
                    default:
                        state = xliroj.ynfrlj(5);
                        break;
                }
            }
            if (!skipHash)
            {
                ulong remainder = seed % (ulong)(long)xliroj.ynfrlj(351);
                // The check loop's start code comes from xlirnu.
                int step = xlirnu.flvafw(18);
                bool checking = true;
                while (checking)
                {
                    step ^= xliroj.ynfrlj(26);
                    switch (step)
                    {
                        case -58:
                            // This step's format and suffix strings come from a different range of
                            // string lookups.
                            hash = remainder.ToString(xliroi.ynfrlg(26750)).GetHashCode();
                            step = -3;
                            break;
                        case -57:
                            // If the length of hash's text plus suffix reaches the threshold, the
                            // loop exits normally.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(26744)))
                                >= xliroj.ynfrlj(6)) { checking = false; break; }
                            step = -13;
                            break;
                        case -56:
                            // The next code comes from xlirld, one of four lookup sources this
                            // file uses for codes.
                            step = xlirld.htyawf(46);
                            break;
                        case -55:
                            // The returning case: KeyCheckStep08 is not called.
                            return;
                        default:
                            step = xlirnu.flvafw(18);
                            break;
                    }
                }
            }
            // Normal hand-off to the eighth link.
            KeyCheckStep08.Run(seed, value, context);
        }
    }

    /// <summary>
    /// Eighth link, with labels -49 to -46 in the first loop.
    /// </summary>
    internal static class KeyCheckStep08
    {
        internal static void Run(ulong seed, string value, xlirmm context)
        {
            int hash = 0;
            // Reduces seed by the eighth divisor.
            seed %= (ulong)(long)xliroj.ynfrlj(352);
            bool skipHash = false;
            bool searching = true;
            int state = xlirnu.flvafw(20);
            while (searching)
            {
                state ^= xliroj.ynfrlj(526);
                switch (state)
                {
                    case -49:
                        state = -7;
                        break;
                    case -48:
                        // A failed threshold test sets state from xlirld.
                        if (seed % (ulong)(long)xliroj.ynfrlj(354) >= (ulong)(long)xliroj.ynfrlj(37)) { searching = false; break; }
                        state = xlirld.htyawf(42);
                        break;
                    case -47:
                        // At or above the bound, the hash stage is skipped.
                        if (seed >= (ulong)(long)xliroj.ynfrlj(353)) { skipHash = true; searching = false; break; }
                        state = -26;
                        break;
                    case -46:
                        // The only XOR applied to seed in this step.
                        seed ^= (ulong)xliroj.ynfrlj(355);
                        searching = false;
                        break;
                    default:
                        state = xlirnu.flvafw(20);
                        break;
                }
            }
            if (!skipHash)
            {
                ulong remainder = seed % (ulong)(long)xliroj.ynfrlj(356);
                // The check loop starts from xlirnu, and its key index differs from the one used
                // in the first loop.
                int step = xlirnu.flvafw(13);
                bool checking = true;
                while (checking)
                {
                    step ^= xliroj.ynfrlj(21);
                    switch (step)
                    {
                        case -54:
                            // The length test is the lowest label here.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(26728)))
                                >= xliroj.ynfrlj(6)) { checking = false; break; }
                            step = xlirnu.flvafw(22);
                            break;
                        case -53:
                            step = -8;
                            break;
                        case -52:
                            // The hashing case uses this step's format lookup.
                            hash = remainder.ToString(xliroi.ynfrlg(26721)).GetHashCode();
                            step = -7;
                            break;
                        case -51:
                            // Ends the chain at step eight.
                            return;
                        default:
                            step = xlirnu.flvafw(13);
                            break;
                    }
                }
            }
            // Passes on to the ninth link.
            KeyCheckStep09.Run(seed, value, context);
        }
    }

    /// <summary>
    /// Ninth link. The same lookup index serves as key in both of its loops.
    /// </summary>
    internal static class KeyCheckStep09
    {
        internal static void Run(ulong seed, string value, xlirmm context)
        {
            int hash = 0;
            // Bounds seed by the ninth divisor.
            seed %= (ulong)(long)xliroj.ynfrlj(357);
            bool skipHash = false;
            bool searching = true;
            int state = xliras.kyrnxr(23);
            while (searching)
            {
                state ^= xliroj.ynfrlj(1016);
                switch (state)
                {
                    case -54:
                        // Bound check; when it fails, state is taken from xliras.
                        if (seed >= (ulong)(long)xliroj.ynfrlj(358)) { skipHash = true; searching = false; break; }
                        state = xliras.kyrnxr(29);
                        break;
                    case -53:
                        // Threshold check on seed's remainder.
                        if (seed % (ulong)(long)xliroj.ynfrlj(359) >= (ulong)(long)xliroj.ynfrlj(4)) { searching = false; break; }
                        state = -1;
                        break;
                    case -52:
                        state = -2;
                        break;
                    case -51:
                        // Applies this step's XOR and ends the first loop.
                        seed ^= (ulong)xliroj.ynfrlj(360);
                        searching = false;
                        break;
                    default:
                        state = xliras.kyrnxr(23);
                        break;
                }
            }
            if (!skipHash)
            {
                // The remainder divisor index here is lower than the range the other steps use in
                // order.
                ulong remainder = seed % (ulong)(long)xliroj.ynfrlj(117);
                int step = xlirnu.flvafw(22);
                bool checking = true;
                while (checking)
                {
                    step ^= xliroj.ynfrlj(1016);
                    switch (step)
                    {
                        case -53:
                            step = xliras.kyrnxr(29);
                            break;
                        case -52:
                            // Formats and hashes remainder; the hashed text depends on this step's
                            // format lookup.
                            hash = remainder.ToString(xliroi.ynfrlg(30471)).GetHashCode();
                            step = -1;
                            break;
                        case -51:
                            // A length test like the earlier ones, with this step's suffix string.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(30465)))
                                >= xliroj.ynfrlj(6)) { checking = false; break; }
                            step = -4;
                            break;
                        case -50:
                            // Stops before KeyCheckStep10.
                            return;
                        default:
                            step = xlirnu.flvafw(22);
                            break;
                    }
                }
            }
            // Continues to the tenth link.
            KeyCheckStep10.Run(seed, value, context);
        }
    }

    /// <summary>
    /// Tenth link, with negative labels -60 to -57.
    /// </summary>
    internal static class KeyCheckStep10
    {
        internal static void Run(ulong seed, string value, xlirmm context)
        {
            int hash = 0;
            // Reduces seed by the tenth divisor.
            seed %= (ulong)(long)xliroj.ynfrlj(361);
            bool skipHash = false;
            bool searching = true;
            int state = xliras.kyrnxr(23);
            while (searching)
            {
                state ^= xliroj.ynfrlj(35);
                switch (state)
                {
                    case -60:
                        // Bound check: skipping the hash sends seed straight on.
                        if (seed >= (ulong)(long)xliroj.ynfrlj(362)) { skipHash = true; searching = false; break; }
                        state = -7;
                        break;
                    case -59:
                        // Threshold check that leaves skipHash false.
                        if (seed % (ulong)(long)xliroj.ynfrlj(363) >= (ulong)(long)xliroj.ynfrlj(12)) { searching = false; break; }
                        state = -5;
                        break;
                    case -58:
                        state = -6;
                        break;
                    case -57:
                        // XOR case; seed changes here at most once.
                        seed ^= (ulong)xliroj.ynfrlj(364);
                        searching = false;
                        break;
                    default:
                        state = xliras.kyrnxr(23);
                        break;
                }
            }
            if (!skipHash)
            {
                ulong remainder = seed % (ulong)(long)xliroj.ynfrlj(365);
                // The check loop starts from xliroj with its own key.
                int step = xliroj.ynfrlj(4);
                bool checking = true;
                while (checking)
                {
                    step ^= xliroj.ynfrlj(1074);
                    switch (step)
                    {
                        case 61:
                            step = 5;
                            break;
                        case 62:
                            // Hashes remainder, then sets step from a lookup.
                            hash = remainder.ToString(xliroi.ynfrlg(30710)).GetHashCode();
                            step = xliroj.ynfrlj(12);
                            break;
                        case 63:
                            // If the count is below the threshold, step becomes 120, which the
                            // next XOR must map onto a label.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(30704)))
                                >= xliroj.ynfrlj(6)) { checking = false; break; }
                            step = 120;
                            break;
                        case 64:
                            // Early return that ends the chain.
                            return;
                        default:
                            step = xliroj.ynfrlj(4);
                            break;
                    }
                }
            }
            // Goes on to the eleventh link.
            KeyCheckStep11.Run(seed, value, context);
        }
    }

    /// <summary>
    /// Eleventh link, with first-loop labels 62 to 65.
    /// </summary>
    internal static class KeyCheckStep11
    {
        internal static void Run(ulong seed, string value, xlirmm context)
        {
            int hash = 0;
            // Brings seed below the eleventh divisor.
            seed %= (ulong)(long)xliroj.ynfrlj(366);
            bool skipHash = false;
            bool searching = true;
            int state = xliroj.ynfrlj(29);
            while (searching)
            {
                state ^= xliroj.ynfrlj(21);
                switch (state)
                {
                    case 62:
                        state = 13;
                        break;
                    case 63:
                        // If the threshold check fails, state becomes 114 for the next XOR.
                        if (seed % (ulong)(long)xliroj.ynfrlj(368) >= (ulong)(long)xliroj.ynfrlj(6)) { searching = false; break; }
                        state = 114;
                        break;
                    case 64:
                        // Bound check on the reduced seed.
                        if (seed >= (ulong)(long)xliroj.ynfrlj(367)) { skipHash = true; searching = false; break; }
                        state = 12;
                        break;
                    case 65:
                        // The step's single XOR.
                        seed ^= (ulong)xliroj.ynfrlj(369);
                        searching = false;
                        break;
                    default:
                        state = xliroj.ynfrlj(29);
                        break;
                }
            }
            if (!skipHash)
            {
                ulong remainder = seed % (ulong)(long)xliroj.ynfrlj(370);
                // The check loop starts from xlirnu.
                int step = xlirnu.flvafw(13);
                bool checking = true;
                while (checking)
                {
                    step ^= xliroj.ynfrlj(1074);
                    switch (step)
                    {
                        case -57:
                            // Hash of the formatted remainder.
                            hash = remainder.ToString(xliroi.ynfrlg(30688)).GetHashCode();
                            step = -16;
                            break;
                        case -56:
                            // Length check on hash's text plus the suffix.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(30690)))
                                >= xliroj.ynfrlj(6)) { checking = false; break; }
                            step = -14;
                            break;
                        case -55:
                            step = xlirnu.flvafw(30);
                            break;
                        case -54:
                            // Returning here skips KeyCheckStep12 and all later steps.
                            return;
                        default:
                            step = xlirnu.flvafw(13);
                            break;
                    }
                }
            }
            // Hands on to the twelfth link.
            KeyCheckStep12.Run(seed, value, context);
        }
    }

    /// <summary>
    /// Twelfth link, with labels 49 to 52 in its first loop.
    /// </summary>
    internal static class KeyCheckStep12
    {
        internal static void Run(ulong seed, string value, xlirmm context)
        {
            int hash = 0;
            // Reduces seed by the twelfth divisor.
            seed %= (ulong)(long)xliroj.ynfrlj(371);
            bool skipHash = false;
            bool searching = true;
            int state = xliroj.ynfrlj(36);
            while (searching)
            {
                state ^= xliroj.ynfrlj(35);
                switch (state)
                {
                    case 49:
                        // The bound for this step uses a low lookup index, unlike most steps.
                        if (seed >= (ulong)(long)xliroj.ynfrlj(20)) { skipHash = true; searching = false; break; }
                        state = xliroj.ynfrlj(51);
                        break;
                    case 50:
                        state = 14;
                        break;
                    case 51:
                        // The threshold check uses a divisor and threshold of its own.
                        if (seed % (ulong)(long)xliroj.ynfrlj(372) >= (ulong)(long)xliroj.ynfrlj(43)) { searching = false; break; }
                        state = 8;
                        break;
                    case 52:
                        // XOR, then the first loop stops.
                        seed ^= (ulong)xliroj.ynfrlj(373);
                        searching = false;
                        break;
                    default:
                        state = xliroj.ynfrlj(36);
                        break;
                }
            }
            if (!skipHash)
            {
                ulong remainder = seed % (ulong)(long)xliroj.ynfrlj(374);
                // Start code for the check loop.
                int step = xliroj.ynfrlj(24);
                bool checking = true;
                while (checking)
                {
                    step ^= xliroj.ynfrlj(1016);
                    switch (step)
                    {
                        case 58:
                            // Hashes remainder's text; the next code comes from a lookup.
                            hash = remainder.ToString(xliroi.ynfrlg(30669)).GetHashCode();
                            step = xliroj.ynfrlj(43);
                            break;
                        case 59:
                            // Meeting the threshold ends the loop, and the call to the next step
                            // follows.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(30671)))
                                >= xliroj.ynfrlj(6)) { checking = false; break; }
                            step = 15;
                            break;
                        case 60:
                            step = 14;
                            break;
                        case 61:
                            // The chain stops here.
                            return;
                        default:
                            step = xliroj.ynfrlj(24);
                            break;
                    }
                }
            }
            // Passes on to the thirteenth link.
            KeyCheckStep13.Run(seed, value, context);
        }
    }

    /// <summary>
    /// Thirteenth link, with first-loop labels 49 to 52.
    /// </summary>
    internal static class KeyCheckStep13
    {
        internal static void Run(ulong seed, string value, xlirmm context)
        {
            int hash = 0;
            // Bounds seed by the thirteenth divisor.
            seed %= (ulong)(long)xliroj.ynfrlj(375);
            bool skipHash = false;
            bool searching = true;
            int state = xliroj.ynfrlj(5);
            while (searching)
            {
                state ^= xliroj.ynfrlj(65);
                switch (state)
                {
                    case 49:
                        // This threshold check uses its own threshold index.
                        if (seed % (ulong)(long)xliroj.ynfrlj(377) >= (ulong)(long)xliroj.ynfrlj(8)) { searching = false; break; }
                        state = 5;
                        break;
                    case 50:
                        state = xliroj.ynfrlj(6);
                        break;
                    case 51:
                        // Bound check that can skip the hash stage.
                        if (seed >= (ulong)(long)xliroj.ynfrlj(376)) { skipHash = true; searching = false; break; }
                        state = 0;
                        break;
                    case 52:
                        // XOR applied to seed.
                        seed ^= (ulong)xliroj.ynfrlj(378);
                        searching = false;
                        break;
                    default:
                        state = xliroj.ynfrlj(5);
                        break;
                }
            }
            if (!skipHash)
            {
                ulong remainder = seed % (ulong)(long)xliroj.ynfrlj(379);
                // The check loop starts from xliras.
                int step = xliras.kyrnxr(23);
                bool checking = true;
                while (checking)
                {
                    step ^= xliroj.ynfrlj(35);
                    switch (step)
                    {
                        case -62:
                            // Length check at label -62.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(30655)))
                                >= xliroj.ynfrlj(6)) { checking = false; break; }
                            step = -7;
                            break;
                        case -61:
                            step = -1;
                            break;
                        case -60:
                            // Hash case; the next code comes from xlirnu.
                            hash = remainder.ToString(xliroi.ynfrlg(30644)).GetHashCode();
                            step = xlirnu.flvafw(22);
                            break;
                        case -59:
                            // Stops before KeyCheckStep14.
                            return;
                        default:
                            step = xliras.kyrnxr(23);
                            break;
                    }
                }
            }
            // Continues to the fourteenth link.
            KeyCheckStep14.Run(seed, value, context);
        }
    }

    /// <summary>
    /// Fourteenth link, with labels 50 to 53.
    /// </summary>
    internal static class KeyCheckStep14
    {
        internal static void Run(ulong seed, string value, xlirmm context)
        {
            int hash = 0;
            // Reduces seed by the fourteenth divisor.
            seed %= (ulong)(long)xliroj.ynfrlj(380);
            bool skipHash = false;
            bool searching = true;
            int state = xliroj.ynfrlj(52);
            while (searching)
            {
                state ^= xliroj.ynfrlj(1074);
                switch (state)
                {
                    case 50:
                        // The threshold check; on failure state is set from a lookup.
                        if (seed % (ulong)(long)xliroj.ynfrlj(382) >= (ulong)(long)xliroj.ynfrlj(4)) { searching = false; break; }
                        state = xliroj.ynfrlj(36);
                        break;
                    case 51:
                        state = 11;
                        break;
                    case 52:
                        // Bound check; reaching it skips hashing.
                        if (seed >= (ulong)(long)xliroj.ynfrlj(381)) { skipHash = true; searching = false; break; }
                        state = 10;
                        break;
                    case 53:
                        // The step's only XOR.
                        seed ^= (ulong)xliroj.ynfrlj(383);
                        searching = false;
                        break;
                    default:
                        state = xliroj.ynfrlj(52);
                        break;
                }
            }
            if (!skipHash)
            {
                ulong remainder = seed % (ulong)(long)xliroj.ynfrlj(384);
                // The check loop starts from xlirnu, and its key index differs from the first
                // loop's.
                int step = xlirnu.flvafw(22);
                bool checking = true;
                while (checking)
                {
                    step ^= xliroj.ynfrlj(1076);
                    switch (step)
                    {
                        case -53:
                            // Hashes remainder's formatted text.
                            hash = remainder.ToString(xliroi.ynfrlg(30633)).GetHashCode();
                            step = -8;
                            break;
                        case -52:
                            step = -7;
                            break;
                        case -51:
                            // Length check; on failure step comes from xlirnu.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(30635)))
                                >= xliroj.ynfrlj(6)) { checking = false; break; }
                            step = xlirnu.flvafw(9);
                            break;
                        case -50:
                            // The returning case ends the chain.
                            return;
                        default:
                            step = xlirnu.flvafw(22);
                            break;
                    }
                }
            }
            // Goes on to the fifteenth link.
            KeyCheckStep15.Run(seed, value, context);
        }
    }

    /// <summary>
    /// Fifteenth link, with labels 61 to 64.
    /// </summary>
    internal static class KeyCheckStep15
    {
        internal static void Run(ulong seed, string value, xlirmm context)
        {
            int hash = 0;
            // Brings seed below the fifteenth divisor.
            seed %= (ulong)(long)xliroj.ynfrlj(385);
            bool skipHash = false;
            bool searching = true;
            int state = xliroj.ynfrlj(8);
            while (searching)
            {
                state ^= xliroj.ynfrlj(932);
                switch (state)
                {
                    case 61:
                        state = 6;
                        break;
                    case 62:
                        // Bound check for this step.
                        if (seed >= (ulong)(long)xliroj.ynfrlj(386)) { skipHash = true; searching = false; break; }
                        state = 4;
                        break;
                    case 63:
                        // If the threshold check fails, state comes from a high lookup index.
                        if (seed % (ulong)(long)xliroj.ynfrlj(387) >= (ulong)(long)xliroj.ynfrlj(6)) { searching = false; break; }
                        state = xliroj.ynfrlj(1011);
                        break;
                    case 64:
                        // XOR case, also ending the first loop.
                        seed ^= (ulong)xliroj.ynfrlj(388);
                        searching = false;
                        break;
                    default:
                        state = xliroj.ynfrlj(8);
                        break;
                }
            }
            if (!skipHash)
            {
                ulong remainder = seed % (ulong)(long)xliroj.ynfrlj(389);
                // The check loop's start value comes from xlirld.
                int step = xlirld.htyawf(43);
                bool checking = true;
                while (checking)
                {
                    step ^= xliroj.ynfrlj(1076);
                    switch (step)
                    {
                        case -59:
                            step = -16;
                            break;
                        case -58:
                            // Hashes the formatted remainder.
                            hash = remainder.ToString(xliroi.ynfrlg(30619)).GetHashCode();
                            step = -14;
                            break;
                        case -57:
                            // Length check against the shared threshold.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(30613)))
                                >= xliroj.ynfrlj(6)) { checking = false; break; }
                            step = xlirnu.flvafw(27);
                            break;
                        case -56:
                            // Early stop before the last link.
                            return;
                        default:
                            step = xlirld.htyawf(43);
                            break;
                    }
                }
            }
            // Hands on to the final link.
            KeyCheckStep16.Run(seed, value, context);
        }
    }

    /// <summary>
    /// Last link in the chain. Instead of another step, it calls xlireo.oqgkgf.
    /// </summary>
    internal static class KeyCheckStep16
    {
        internal static void Run(ulong seed, string value, xlirmm context)
        {
            int hash = 0;
            // The final reduction of seed before the checks.
            seed %= (ulong)(long)xliroj.ynfrlj(390);
            bool skipHash = false;
            bool searching = true;
            int state = xliroj.ynfrlj(1);
            while (searching)
            {
                state ^= xliroj.ynfrlj(1076);
                switch (state)
                {
                    case 52:
                        // Bound check: at or above it, the hash is skipped and the call at the end
                        // follows.
                        if (seed >= (ulong)(long)xliroj.ynfrlj(391)) { skipHash = true; searching = false; break; }
                        state = 0;
                        break;
                    case 53:
                        // Threshold check for the last step.
                        if (seed % (ulong)(long)xliroj.ynfrlj(392) >= (ulong)(long)xliroj.ynfrlj(37)) { searching = false; break; }
                        state = 2;
                        break;
                    case 54:
                        state = xliroj.ynfrlj(6);
                        break;
                    case 55:
                        // The last XOR that can change seed before it leaves this file's chain.
                        seed ^= (ulong)xliroj.ynfrlj(393);
                        searching = false;
                        break;
                    default:
                        state = xliroj.ynfrlj(1);
                        break;
                }
            }
            if (!skipHash)
            {
                ulong remainder = seed % (ulong)(long)xliroj.ynfrlj(394);
                // The check loop starts from xlirnu.
                int step = xlirnu.flvafw(9);
                bool checking = true;
                while (checking)
                {
                    step ^= xliroj.ynfrlj(801);
                    switch (step)
                    {
                        case -51:
                            step = -7;
                            break;
                        case -50:
                            // Length test; meeting the threshold leads to the final call.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + xliroi.ynfrlg(30596)))
                                >= xliroj.ynfrlj(6)) { checking = false; break; }
                            step = -28;
                            break;
                        case -49:
                            // Hash case; it uses a format string from the lower range of string
                            // lookups.
                            hash = remainder.ToString(xliroi.ynfrlg(26748)).GetHashCode();
                            step = xlirld.htyawf(51);
                            break;
                        case -48:
                            // Returning here means xlireo.oqgkgf is not called from this chain.
                            return;
                        default:
                            step = xlirnu.flvafw(9);
                            break;
                    }
                }
            }
            // The end of the chain: the seed as narrowed and XORed by all sixteen steps goes to
            // xlireo.oqgkgf, along with the value and context that no step altered.
            xlireo.oqgkgf(seed, value, context);
        }
    }
}
