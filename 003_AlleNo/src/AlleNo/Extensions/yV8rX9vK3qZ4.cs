/*
 * Two chains of static steps carry a ulong seed, a key string and a qmdzia context through a fixed
 * series of seed transforms before handing them to code elsewhere. The registration chain runs
 * from RegistrationStep1 through RegistrationStep8 to RegistrationGate, which calls
 * qmdzge.ytjawc(key, context) unless its static matched flag is set. Any registration step can
 * instead return early and end the chain. LicenseCheck.Validate starts the validation chain at
 * ValidationStep1; each step either returns a bool itself or passes on, until ValidationStep6
 * returns the result of qmdzbb.jftnmo, and any exception leaves Validate as a LicensingException.
 * Every step reduces the seed modulo a looked-up value, may XOR it, and runs a loop driven by an
 * XOR-updated dispatcher whose local results (reduced, hash, text) never reach the next step.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Result of the first dispatch loop in each RegistrationStep method. That loop keeps running
    /// while the value is Pending, and the code after it branches on the other three values.
    /// </summary>
    internal enum ChainRoute
    {
        /// <summary>
        /// Starting value. No case assigns it again, so once the value changes the outer loop has
        /// made its choice.
        /// </summary>
        Pending,
        /// <summary>
        /// Skips the reduction block entirely, so the next step gets the seed exactly as the modulo
        /// at the top of the method left it.
        /// </summary>
        Forward,
        /// <summary>
        /// The seed is XORed with a looked-up constant before the reduction block, and that XORed
        /// seed is what the next step receives.
        /// </summary>
        Mix,
        /// <summary>
        /// Runs the reduction block on the seed as it stands, without the XOR.
        /// </summary>
        Reduce
    }

    /// <summary>
    /// First registration step. It only bounds and routes the seed; key and context go on untouched
    /// to RegistrationStep2.
    /// </summary>
    internal static class RegistrationStep1
    {
        /// <summary>
        /// Void, so the only outcomes are an early return, which stops the chain, or the call to
        /// RegistrationStep2 at the end. A zero divisor from qmdzjx.akunde would throw
        /// DivideByZeroException, and nothing in this chain catches it.
        /// </summary>
        internal static void Proceed(ulong seed, string key, qmdzia context)
        {
            // Starts at 0 and is read and written only inside the reduction loop.
            int hash = default(int);
            // Bounds the seed before any test. For instance, with a divisor of 300 a seed of 1000
            // becomes 100. Casting a negative int lookup to ulong gives a value near 2^64 in the
            // default unchecked context.
            seed = seed % (ulong)qmdzjx.akunde(421);

            ChainRoute route = ChainRoute.Pending;
            // outer is a dispatcher. On each pass it is XORed with a fixed lookup and the result
            // picks a case, so the order of execution follows that sequence and not the order of
            // cases in the source.
            int outer = qmdzjx.akunde(4);
            while (route == ChainRoute.Pending)
            {
                // The XOR runs before the switch on every pass, including the first, so the
                // starting value is never matched directly.
                outer ^= qmdzjx.akunde(65);

                switch (outer)
                {
                    case 135:
                        // Seeds at or above this threshold skip all further work in this step.
                        // Because the seed is already below the divisor from the modulo above, a
                        // threshold at or above that divisor can never be met.
                        if (seed >= (ulong)qmdzjx.akunde(422))
                        {
                            route = ChainRoute.Forward;
                            continue;
                        }

                        // If the Forward test fails, the dispatcher is moved on, and the next XOR
                        // picks the following case.
                        outer = qmdzjx.akunde(12);
                        continue;
                    case 136:
                        // Tests the remainder under a second lookup. When that remainder reaches
                        // the threshold, the XOR is skipped and only the reduction block runs.
                        if (seed % (ulong)qmdzjx.akunde(423) >= (ulong)qmdzjx.akunde(6))
                        {
                            route = ChainRoute.Reduce;
                            continue;
                        }

                        // Literal next value. It is XORed on the next pass, so the case it reaches
                        // is not the one labelled 11.
                        outer = 11;
                        continue;
                    case 137:
                        // Pure hop: it moves the dispatcher and changes no data.
                        outer = 8;
                        continue;
                    case 138:
                        // Selects Mix unconditionally whenever the dispatcher lands on this case.
                        route = ChainRoute.Mix;
                        continue;
                    default:
                        // Any unmatched value resets the dispatcher to its start, so the loop ends
                        // only when some case sets a route.
                        outer = qmdzjx.akunde(4);
                        continue;
                }
            }

            // Forward jumps straight to the next step. Mix and Reduce both run the block below.
            if (route != ChainRoute.Forward)
            {
                if (route == ChainRoute.Mix)
                {
                    // Only the Mix route changes the seed at this point, and that change is
                    // carried into RegistrationStep2.
                    seed = seed ^ (ulong)qmdzjx.akunde(424);
                }

                // reduced exists only to feed the hash below; this line does not change the seed.
                ulong reduced = seed % (ulong)qmdzjx.akunde(425);

                // Second dispatcher, started from qmdzhu.nvhqgi and XORed with a different lookup
                // on each pass. It ends either by setting proceed or by returning from the method.
                int inner = qmdzhu.nvhqgi(111);
                bool proceed = false;
                while (!proceed)
                {
                    inner ^= qmdzjx.akunde(1087);

                    switch (inner)
                    {
                        case -140:
                            inner = -15;
                            continue;
                        case -139:
                            // Formats reduced with a looked-up format string and hashes the text.
                            // On runtimes that randomize string hashing, the same seed can give a
                            // different hash in each process.
                            hash = reduced.ToString(qmdzjw.akundb(30080)).GetHashCode();
                            inner = -13;
                            continue;
                        case -138:
                            // Counts the characters in the decimal text of the hash plus a
                            // looked-up suffix. For instance, a hash of -12345 contributes six
                            // characters before the suffix, because the minus sign is counted.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + qmdzjw.akundb(30082))) >= qmdzjx.akunde(6))
                            {
                                // continue inside a switch goes to the enclosing while, whose
                                // condition now fails, so control falls through to the
                                // RegistrationStep2 call.
                                proceed = true;
                                continue;
                            }

                            inner = -14;
                            continue;
                        case -137:
                            // Returns from Proceed itself, so RegistrationStep2 and the rest of
                            // the chain are skipped on this path.
                            return;
                        default:
                            inner = qmdzhu.nvhqgi(111);
                            continue;
                    }
                }
            }

            // Passes on the seed as the modulo and any Mix XOR left it; reduced and hash are
            // dropped here.
            RegistrationStep2.Proceed(seed, key, context);
        }
    }

    /// <summary>
    /// Second registration step. It has the same three-way routing as RegistrationStep1 with its
    /// own lookups, and it continues into RegistrationStep3.
    /// </summary>
    internal static class RegistrationStep2
    {
        internal static void Proceed(ulong seed, string key, qmdzia context)
        {
            int hash = default(int);
            // Re-bounds the seed received from RegistrationStep1 with a new divisor, so a seed
            // already below it passes unchanged. For instance, 150 stays 150 under a divisor of
            // 200.
            seed = seed % (ulong)qmdzjx.akunde(426);

            ChainRoute route = ChainRoute.Pending;
            // Starts from qmdzhu.nvhqgi(114), and the default case resets to the same call.
            int outer = qmdzhu.nvhqgi(114);
            while (route == ChainRoute.Pending)
            {
                outer ^= qmdzjx.akunde(1087);

                switch (outer)
                {
                    case -142:
                        // Here the remainder test comes first in the source. Source order has no
                        // effect; only the XORed dispatcher value decides which test runs.
                        if (seed % (ulong)qmdzjx.akunde(428) >= (ulong)qmdzjx.akunde(11))
                        {
                            route = ChainRoute.Reduce;
                            continue;
                        }

                        // A failed test takes its next dispatcher value from a call here instead
                        // of a literal.
                        outer = qmdzhu.nvhqgi(111);
                        continue;
                    case -141:
                        outer = -10;
                        continue;
                    case -140:
                        // Forward threshold from a lookup separate from the divisor at the top of
                        // the method.
                        if (seed >= (ulong)qmdzjx.akunde(427))
                        {
                            route = ChainRoute.Forward;
                            continue;
                        }

                        outer = -9;
                        continue;
                    case -139:
                        route = ChainRoute.Mix;
                        continue;
                    default:
                        outer = qmdzhu.nvhqgi(114);
                        continue;
                }
            }

            if (route != ChainRoute.Forward)
            {
                if (route == ChainRoute.Mix)
                {
                    // XOR constant for the Mix route, separate from RegistrationStep1's, so the
                    // two steps mix the seed differently.
                    seed = seed ^ (ulong)qmdzjx.akunde(429);
                }

                ulong reduced = seed % (ulong)qmdzjx.akunde(155);

                // The inner dispatcher starts from qmdzjc.jwotjh instead of qmdzhu.nvhqgi but
                // follows the same XOR-then-switch pattern.
                int inner = qmdzjc.jwotjh(100);
                bool proceed = false;
                while (!proceed)
                {
                    inner ^= qmdzjx.akunde(1087);

                    switch (inner)
                    {
                        case -137:
                            inner = -14;
                            continue;
                        case -136:
                            // Same format-and-hash step as RegistrationStep1 with its own format
                            // lookup; the value stays local.
                            hash = reduced.ToString(qmdzjw.akundb(30182)).GetHashCode();
                            inner = -4;
                            continue;
                        case -135:
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + qmdzjw.akundb(30176))) >= qmdzjx.akunde(6))
                            {
                                proceed = true;
                                continue;
                            }

                            // A failed length test moves the dispatcher on instead of returning,
                            // so a later case decides between proceeding and stopping.
                            inner = qmdzjc.jwotjh(93);
                            continue;
                        case -134:
                            // Early exit: the chain stops before RegistrationStep3.
                            return;
                        default:
                            inner = qmdzjc.jwotjh(100);
                            continue;
                    }
                }
            }

            // Hands on the seed, which may have been XORed if this step took the Mix route.
            RegistrationStep3.Proceed(seed, key, context);
        }
    }

    /// <summary>
    /// Third registration step, with the same routing and reduction as the earlier ones, continuing
    /// into RegistrationStep4.
    /// </summary>
    internal static class RegistrationStep3
    {
        internal static void Proceed(ulong seed, string key, qmdzia context)
        {
            int hash = default(int);
            seed = seed % (ulong)qmdzjx.akunde(430);

            ChainRoute route = ChainRoute.Pending;
            int outer = qmdzjx.akunde(22);
            while (route == ChainRoute.Pending)
            {
                // The outer XOR uses lookup 769 here, not the 65 used in RegistrationStep1. The
                // case labels and hop targets therefore belong to this method alone and cannot be
                // copied between steps.
                outer ^= qmdzjx.akunde(769);

                switch (outer)
                {
                    case 134:
                        // Hop only; its target comes from a lookup.
                        outer = qmdzjx.akunde(33);
                        continue;
                    case 135:
                        if (seed >= (ulong)qmdzjx.akunde(431))
                        {
                            route = ChainRoute.Forward;
                            continue;
                        }

                        // The literals 2 and 3 are values before the XOR. Changing one without
                        // also accounting for the XOR constant changes which case runs next.
                        outer = 2;
                        continue;
                    case 136:
                        if (seed % (ulong)qmdzjx.akunde(432) >= (ulong)qmdzjx.akunde(27))
                        {
                            route = ChainRoute.Reduce;
                            continue;
                        }

                        outer = 3;
                        continue;
                    case 137:
                        route = ChainRoute.Mix;
                        continue;
                    default:
                        outer = qmdzjx.akunde(22);
                        continue;
                }
            }

            if (route != ChainRoute.Forward)
            {
                if (route == ChainRoute.Mix)
                {
                    // The Mix XOR here uses its own lookup, so the seed handed on depends on which
                    // route this step took.
                    seed = seed ^ (ulong)qmdzjx.akunde(433);
                }

                ulong reduced = seed % (ulong)qmdzjx.akunde(434);

                int inner = qmdzjc.jwotjh(102);
                bool proceed = false;
                while (!proceed)
                {
                    // The inner XOR constant is 1090, unlike the 1087 in the first two steps.
                    inner ^= qmdzjx.akunde(1090);

                    switch (inner)
                    {
                        case -129:
                            hash = reduced.ToString(qmdzjw.akundb(30151)).GetHashCode();
                            // The next state after hashing comes from qmdzhf.rurdag, so where the
                            // loop goes from here depends on that call.
                            inner = qmdzhf.rurdag(130);
                            continue;
                        case -128:
                            inner = -245;
                            continue;
                        case -127:
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + qmdzjw.akundb(30145))) >= qmdzjx.akunde(6))
                            {
                                proceed = true;
                                continue;
                            }

                            inner = -247;
                            continue;
                        case -126:
                            // Early exit that stops the chain before RegistrationStep4.
                            return;
                        default:
                            inner = qmdzjc.jwotjh(102);
                            continue;
                    }
                }
            }

            // Continues with the seed after this step's modulo and optional XOR.
            RegistrationStep4.Proceed(seed, key, context);
        }
    }

    /// <summary>
    /// Fourth registration step, continuing into RegistrationStep5.
    /// </summary>
    internal static class RegistrationStep4
    {
        internal static void Proceed(ulong seed, string key, qmdzia context)
        {
            int hash = default(int);
            // Fresh modulo with this step's own divisor lookup, applied before any routing.
            seed = seed % (ulong)qmdzjx.akunde(435);

            ChainRoute route = ChainRoute.Pending;
            // Starts from qmdzjx.akunde(0), the same lookup the ValidationStep methods compare
            // with zero to produce their bool results.
            int outer = qmdzjx.akunde(0);
            while (route == ChainRoute.Pending)
            {
                outer ^= qmdzjx.akunde(1080);

                switch (outer)
                {
                    case 133:
                        outer = qmdzjx.akunde(5);
                        continue;
                    case 134:
                        // When the remainder reaches the threshold, the route is Reduce, which
                        // means reduction without the XOR.
                        if (seed % (ulong)qmdzjx.akunde(437) >= (ulong)qmdzjx.akunde(7))
                        {
                            route = ChainRoute.Reduce;
                            continue;
                        }

                        outer = 15;
                        continue;
                    case 135:
                        if (seed >= (ulong)qmdzjx.akunde(436))
                        {
                            route = ChainRoute.Forward;
                            continue;
                        }

                        outer = 1;
                        continue;
                    case 136:
                        route = ChainRoute.Mix;
                        continue;
                    default:
                        outer = qmdzjx.akunde(0);
                        continue;
                }
            }

            if (route != ChainRoute.Forward)
            {
                if (route == ChainRoute.Mix)
                {
                    // XOR applied only on the Mix route.
                    seed = seed ^ (ulong)qmdzjx.akunde(438);
                }

                ulong reduced = seed % (ulong)qmdzjx.akunde(439);

                // Same starting call as RegistrationStep3's inner loop, but XORed with lookup 996,
                // so it visits a different sequence of values.
                int inner = qmdzjc.jwotjh(102);
                bool proceed = false;
                while (!proceed)
                {
                    inner ^= qmdzjx.akunde(996);

                    switch (inner)
                    {
                        case -144:
                            hash = reduced.ToString(qmdzjw.akundb(30170)).GetHashCode();
                            inner = -11;
                            continue;
                        case -143:
                            // Length test over the hash text plus this step's own suffix lookup.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + qmdzjw.akundb(29988))) >= qmdzjx.akunde(6))
                            {
                                proceed = true;
                                continue;
                            }

                            inner = -9;
                            continue;
                        case -142:
                            inner = -10;
                            continue;
                        case -141:
                            // Early exit that stops the chain before RegistrationStep5.
                            return;
                        default:
                            inner = qmdzjc.jwotjh(102);
                            continue;
                    }
                }
            }

            // Hands the seed on to the fifth step.
            RegistrationStep5.Proceed(seed, key, context);
        }
    }

    /// <summary>
    /// Fifth registration step, continuing into RegistrationStep6.
    /// </summary>
    internal static class RegistrationStep5
    {
        internal static void Proceed(ulong seed, string key, qmdzia context)
        {
            int hash = default(int);
            seed = seed % (ulong)qmdzjx.akunde(440);

            ChainRoute route = ChainRoute.Pending;
            // The outer dispatcher starts from qmdzhw.fqxeby(126), and the default case resets to
            // the same call.
            int outer = qmdzhw.fqxeby(126);
            while (route == ChainRoute.Pending)
            {
                outer ^= qmdzjx.akunde(1078);

                switch (outer)
                {
                    case -129:
                        if (seed % (ulong)qmdzjx.akunde(442) >= (ulong)qmdzjx.akunde(12))
                        {
                            route = ChainRoute.Reduce;
                            continue;
                        }

                        // The values -255 and -254 in this loop are values before the XOR; on the
                        // next pass they select a case or fall to the default reset.
                        outer = -255;
                        continue;
                    case -128:
                        // Forward test. A seed equal to the threshold also goes forward, because
                        // the comparison is >=.
                        if (seed >= (ulong)qmdzjx.akunde(441))
                        {
                            route = ChainRoute.Forward;
                            continue;
                        }

                        outer = -4;
                        continue;
                    case -127:
                        outer = -254;
                        continue;
                    case -126:
                        route = ChainRoute.Mix;
                        continue;
                    default:
                        outer = qmdzhw.fqxeby(126);
                        continue;
                }
            }

            if (route != ChainRoute.Forward)
            {
                if (route == ChainRoute.Mix)
                {
                    seed = seed ^ (ulong)qmdzjx.akunde(443);
                }

                ulong reduced = seed % (ulong)qmdzjx.akunde(444);

                // The inner start is a plain lookup, and the XOR constant is lookup 469, which
                // RegistrationStep8's outer loop and ValidationStep6's state updates also use.
                int inner = qmdzjx.akunde(38);
                bool proceed = false;
                while (!proceed)
                {
                    inner ^= qmdzjx.akunde(469);

                    switch (inner)
                    {
                        case 131:
                            // Hash of this step's reduced value, kept local to the loop.
                            hash = reduced.ToString(qmdzjw.akundb(30008)).GetHashCode();
                            inner = 20;
                            continue;
                        case 132:
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + qmdzjw.akundb(30010))) >= qmdzjx.akunde(6))
                            {
                                proceed = true;
                                continue;
                            }

                            inner = 22;
                            continue;
                        case 133:
                            inner = 21;
                            continue;
                        case 134:
                            // Early exit that stops the chain before RegistrationStep6.
                            return;
                        default:
                            inner = qmdzjx.akunde(38);
                            continue;
                    }
                }
            }

            // Hands the seed on to the sixth step.
            RegistrationStep6.Proceed(seed, key, context);
        }
    }

    /// <summary>
    /// Sixth registration step, continuing into RegistrationStep7.
    /// </summary>
    internal static class RegistrationStep6
    {
        internal static void Proceed(ulong seed, string key, qmdzia context)
        {
            int hash = default(int);
            seed = seed % (ulong)qmdzjx.akunde(445);

            ChainRoute route = ChainRoute.Pending;
            // The outer loop starts at qmdzhu.nvhqgi(111) and the inner loop at nvhqgi(114).
            // Swapping the arguments would change both sequences.
            int outer = qmdzhu.nvhqgi(111);
            while (route == ChainRoute.Pending)
            {
                outer ^= qmdzjx.akunde(1053);

                switch (outer)
                {
                    case -144:
                        if (seed >= (ulong)qmdzjx.akunde(446))
                        {
                            route = ChainRoute.Forward;
                            continue;
                        }

                        // On a failed Forward test, the next dispatcher value comes from a call
                        // instead of a literal.
                        outer = qmdzhu.nvhqgi(114);
                        continue;
                    case -143:
                        if (seed % (ulong)qmdzjx.akunde(447) >= (ulong)qmdzjx.akunde(7))
                        {
                            route = ChainRoute.Reduce;
                            continue;
                        }

                        outer = -13;
                        continue;
                    case -142:
                        outer = -14;
                        continue;
                    case -141:
                        route = ChainRoute.Mix;
                        continue;
                    default:
                        outer = qmdzhu.nvhqgi(111);
                        continue;
                }
            }

            if (route != ChainRoute.Forward)
            {
                if (route == ChainRoute.Mix)
                {
                    // XOR for the Mix route, using this step's own lookup.
                    seed = seed ^ (ulong)qmdzjx.akunde(448);
                }

                ulong reduced = seed % (ulong)qmdzjx.akunde(449);

                int inner = qmdzhu.nvhqgi(114);
                bool proceed = false;
                while (!proceed)
                {
                    inner ^= qmdzjx.akunde(1080);

                    switch (inner)
                    {
                        case -138:
                            // Formats and hashes the reduced value; the result is used only by the
                            // length test in this loop.
                            hash = reduced.ToString(qmdzjw.akundb(29965)).GetHashCode();
                            inner = -1;
                            continue;
                        case -137:
                            inner = -16;
                            continue;
                        case -136:
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + qmdzjw.akundb(29976))) >= qmdzjx.akunde(6))
                            {
                                proceed = true;
                                continue;
                            }

                            inner = -2;
                            continue;
                        case -135:
                            // Early exit that stops the chain before RegistrationStep7.
                            return;
                        default:
                            inner = qmdzhu.nvhqgi(114);
                            continue;
                    }
                }
            }

            // Hands the seed on to the seventh step.
            RegistrationStep7.Proceed(seed, key, context);
        }
    }

    /// <summary>
    /// Seventh registration step, continuing into RegistrationStep8.
    /// </summary>
    internal static class RegistrationStep7
    {
        internal static void Proceed(ulong seed, string key, qmdzia context)
        {
            int hash = default(int);
            seed = seed % (ulong)qmdzjx.akunde(450);

            ChainRoute route = ChainRoute.Pending;
            int outer = qmdzhu.nvhqgi(110);
            while (route == ChainRoute.Pending)
            {
                outer ^= qmdzjx.akunde(964);

                switch (outer)
                {
                    case -145:
                        // Hop whose target comes from qmdzhf.rurdag.
                        outer = qmdzhf.rurdag(138);
                        continue;
                    case -144:
                        // Reduce test with the same threshold lookup as RegistrationStep1's,
                        // applied to a remainder under a different divisor.
                        if (seed % (ulong)qmdzjx.akunde(452) >= (ulong)qmdzjx.akunde(6))
                        {
                            route = ChainRoute.Reduce;
                            continue;
                        }

                        outer = -16;
                        continue;
                    case -143:
                        if (seed >= (ulong)qmdzjx.akunde(451))
                        {
                            route = ChainRoute.Forward;
                            continue;
                        }

                        outer = -14;
                        continue;
                    case -142:
                        route = ChainRoute.Mix;
                        continue;
                    default:
                        outer = qmdzhu.nvhqgi(110);
                        continue;
                }
            }

            if (route != ChainRoute.Forward)
            {
                if (route == ChainRoute.Mix)
                {
                    seed = seed ^ (ulong)qmdzjx.akunde(453);
                }

                // The divisor for reduced comes from lookup 373.
                ulong reduced = seed % (ulong)qmdzjx.akunde(373);

                int inner = qmdzjx.akunde(486);
                bool proceed = false;
                while (!proceed)
                {
                    // The inner loop starts from lookup 486 and XORs with lookup 1088.
                    inner ^= qmdzjx.akunde(1088);

                    switch (inner)
                    {
                        case 136:
                            // This case comes before the hash case in the source. If the
                            // dispatcher reaches it first, hash is still 0, so its text is the
                            // single character "0".
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + qmdzjw.akundb(30077))) >= qmdzjx.akunde(6))
                            {
                                proceed = true;
                                continue;
                            }

                            inner = 26;
                            continue;
                        case 137:
                            inner = 24;
                            continue;
                        case 138:
                            hash = reduced.ToString(qmdzjw.akundb(30074)).GetHashCode();
                            // The next value after hashing comes from a lookup instead of a
                            // literal.
                            inner = qmdzjx.akunde(1026);
                            continue;
                        case 139:
                            // Early exit that stops the chain before RegistrationStep8.
                            return;
                        default:
                            inner = qmdzjx.akunde(486);
                            continue;
                    }
                }
            }

            // Hands the seed on to the eighth step.
            RegistrationStep8.Proceed(seed, key, context);
        }
    }

    /// <summary>
    /// Last routing step. It continues into RegistrationGate instead of another numbered step.
    /// </summary>
    internal static class RegistrationStep8
    {
        internal static void Proceed(ulong seed, string key, qmdzia context)
        {
            int hash = default(int);
            seed = seed % (ulong)qmdzjx.akunde(454);

            ChainRoute route = ChainRoute.Pending;
            int outer = qmdzhu.nvhqgi(122);
            while (route == ChainRoute.Pending)
            {
                // Outer XOR with lookup 469, the same constant RegistrationStep5 uses for its
                // inner loop.
                outer ^= qmdzjx.akunde(469);

                switch (outer)
                {
                    case -132:
                        if (seed >= (ulong)qmdzjx.akunde(455))
                        {
                            route = ChainRoute.Forward;
                            continue;
                        }

                        outer = -19;
                        continue;
                    case -131:
                        if (seed % (ulong)qmdzjx.akunde(456) >= (ulong)qmdzjx.akunde(27))
                        {
                            route = ChainRoute.Reduce;
                            continue;
                        }

                        outer = -17;
                        continue;
                    case -130:
                        // Hop whose target comes from qmdzhf.rurdag.
                        outer = qmdzhf.rurdag(143);
                        continue;
                    case -129:
                        route = ChainRoute.Mix;
                        continue;
                    default:
                        outer = qmdzhu.nvhqgi(122);
                        continue;
                }
            }

            if (route != ChainRoute.Forward)
            {
                if (route == ChainRoute.Mix)
                {
                    seed = seed ^ (ulong)qmdzjx.akunde(457);
                }

                ulong reduced = seed % (ulong)qmdzjx.akunde(458);

                // The inner dispatcher starts from the same qmdzhw.fqxeby(126) call that
                // RegistrationStep5's outer loop uses.
                int inner = qmdzhw.fqxeby(126);
                bool proceed = false;
                while (!proceed)
                {
                    inner ^= qmdzjx.akunde(964);

                    switch (inner)
                    {
                        case -129:
                            inner = -3;
                            continue;
                        case -128:
                            // As in RegistrationStep7, this test can run while hash is still 0 if
                            // it is reached before the hash case.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + qmdzjw.akundb(30033))) >= qmdzjx.akunde(6))
                            {
                                proceed = true;
                                continue;
                            }

                            inner = -256;
                            continue;
                        case -127:
                            hash = reduced.ToString(qmdzjw.akundb(30041)).GetHashCode();
                            inner = qmdzhf.rurdag(137);
                            continue;
                        case -126:
                            // Early exit: RegistrationGate is never reached on this path.
                            return;
                        default:
                            inner = qmdzhw.fqxeby(126);
                            continue;
                    }
                }
            }

            // RegistrationGate receives the seed after all eight steps of modulo and optional XOR.
            RegistrationGate.Proceed(seed, key, context);
        }
    }

    /// <summary>
    /// Final registration check. It builds a probe string from the seed, the current clock and the
    /// key, and calls qmdzge.ytjawc(key, context) unless the probe test has matched at some point
    /// in this process.
    /// </summary>
    internal static class RegistrationGate
    {
        /// <summary>
        /// Static, so every caller shares it. It starts false, and this class assigns it only while
        /// it is false, so once true it stays true here and every later call returns early.
        /// </summary>
        internal static bool matched;

        internal static void Proceed(ulong seed, string key, qmdzia context)
        {
            // Adds the current time's millisecond field, 0 to 999, so two calls with the same seed
            // can build different probes. In the default unchecked context the addition wraps
            // instead of throwing near ulong.MaxValue.
            seed = seed + (ulong)System.DateTime.Now.Millisecond;
            // The probe is the decimal text of the seed, a looked-up string, the key and another
            // looked-up string, in that order. A null key adds nothing, because string
            // concatenation treats null as empty.
            string probe = seed.ToString() + qmdzjw.akundb(30373) + key + qmdzjw.akundb(30384);

            // Same as !matched, so the comparison below runs only while no match has been
            // recorded.
            if ((!matched ? 0 : 1) == 0)
            {
                // Compares the probe with the seed formatted by a looked-up format string. The ==
                // operator on strings is ordinal and case-sensitive.
                matched = probe == seed.ToString(qmdzjw.akundb(30395));
            }

            if (matched)
            {
                return;
            }
            
            // Reached on every call until matched becomes true.
            qmdzge.ytjawc(key, context);
        }
    }

    /// <summary>
    /// Entry point for the validation chain.
    /// </summary>
    internal static class LicenseCheck
    {
        /// <summary>
        /// Returns the bool from whichever ValidationStep, or qmdzbb.jftnmo, ends the chain. Any
        /// exception leaves this method as a LicensingException instead.
        /// </summary>
        public static bool Validate(string key, qmdzia context)
        {
            try
            {
                // The starting seed is a fixed lookup, so the chain's routing does not depend on
                // the key.
                ulong seed = (ulong)qmdzjx.akunde(459);
                return ValidationStep1.Check(seed, key, context);
            }
            catch (System.Exception error)
            {
                // Any exception, including a DivideByZeroException from a zero divisor or a
                // LicensingException from further down, is rethrown as a new LicensingException
                // built from the context and the trimmed message. A null message becomes empty,
                // and only the message is passed on.
                throw new IronSoftware.Exceptions.LicensingException(context, (error.Message ?? "").Trim());
            }
        }
    }

    /// <summary>
    /// First validation step. It bounds the seed; if the seed falls below a threshold, a state
    /// machine may end validation with a result; otherwise control goes to ValidationStep2.
    /// </summary>
    internal static class ValidationStep1
    {
        internal static bool Check(ulong seed, string key, qmdzia context)
        {
            // Stays null until the format case runs. string.Concat treats null as empty, so a
            // length test reached first counts only the suffix.
            string text = default(string);
            seed = seed % (ulong)qmdzjx.akunde(460);
            // The comparison is done in decimal. new decimal(int) keeps a negative threshold
            // negative, and no ulong is below a negative value, so the block would then always be
            // skipped; a seed equal to the threshold also skips it.
            if ((decimal)seed < new decimal(qmdzjx.akunde(461)))
            {
                // XOR only when the remainder falls below a second lookup. For instance, with a
                // divisor of 10 and a bound of 4, seeds ending in the digits 0 to 3 are XORed.
                if (seed % (ulong)qmdzjx.akunde(462) < (ulong)qmdzjx.akunde(463))
                {
                    seed = seed ^ (ulong)qmdzjx.akunde(464);
                }

                ulong reduced = seed % (ulong)qmdzjx.akunde(465);

                // Two-level machine. selector is XORed on every pass and one of its cases switches
                // on state; state itself is XORed only after an inner case breaks.
                int state = qmdzjx.akunde(6);
                int selector = 13;
                bool proceed = false;
                while (!proceed)
                {
                    selector ^= qmdzjx.akunde(559);

                    switch (selector)
                    {
                        case 136:
                            // Inner switch. break falls through to the state XOR and selector
                            // reset below, while continue and return leave without them.
                            switch (state)
                            {
                                case 139:
                                    text = reduced.ToString(qmdzjw.akundb(30341));
                                    state = qmdzjx.akunde(7);
                                    break;
                                case 140:
                                    // Length of the formatted text plus a looked-up suffix,
                                    // compared with the same threshold lookup used by the
                                    // registration steps.
                                    if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(text, qmdzjw.akundb(30352)))) >= qmdzjx.akunde(6))
                                    {
                                        proceed = true;
                                        // continue targets the while loop, whose condition now
                                        // fails, so control goes straight to ValidationStep2 with
                                        // the current seed.
                                        continue;
                                    }

                                    // 6 is a value before the XOR; the state XOR below runs before
                                    // the state is used again.
                                    state = 6;
                                    break;
                                case 141:
                                    state = 5;
                                    break;
                                case 142:
                                    // Ends the whole validation chain with whether
                                    // qmdzjx.akunde(0) is non-zero; no later step runs.
                                    return qmdzjx.akunde(0) != 0;
                                default:
                                    // An unmatched state changes only the selector and skips the
                                    // state XOR, so state keeps its value.
                                    selector = 15;
                                    continue;
                            }

                            state ^= qmdzjx.akunde(1086);
                            selector = qmdzjx.akunde(34);
                            continue;
                        case 137:
                            // Resets both variables to their starting values, which restarts the
                            // machine.
                            state = qmdzjx.akunde(6);
                            selector = 13;
                            continue;
                        case 138:
                            selector = qmdzjx.akunde(33);
                            continue;
                        case 139:
                            // Moves state on by the same XOR as the code after the inner switch,
                            // without dispatching on it.
                            state ^= qmdzjx.akunde(1086);
                            selector = qmdzjx.akunde(34);
                            continue;
                        default:
                            selector = qmdzjx.akunde(34);
                            continue;
                    }
                }
            }

            // Reached either when the seed is not below the threshold or when the machine set
            // proceed. In both cases the seed carries the modulo and any XOR.
            return ValidationStep2.Check(seed, key, context);
        }
    }

    /// <summary>
    /// Second validation step, built the same way as ValidationStep1, with its own lookups,
    /// continuing into ValidationStep3.
    /// </summary>
    internal static class ValidationStep2
    {
        internal static bool Check(ulong seed, string key, qmdzia context)
        {
            string text = default(string);
            seed = seed % (ulong)qmdzjx.akunde(466);
            // Seeds at or above this threshold skip straight to ValidationStep3.
            if ((decimal)seed < new decimal(qmdzjx.akunde(467)))
            {
                if (seed % (ulong)qmdzjx.akunde(468) < (ulong)qmdzjx.akunde(469))
                {
                    seed = seed ^ (ulong)qmdzjx.akunde(470);
                }

                ulong reduced = seed % (ulong)qmdzjx.akunde(471);

                int state = qmdzhu.nvhqgi(91);
                int selector = 9;
                bool proceed = false;
                while (!proceed)
                {
                    // Selector XOR with lookup 769, the same constant RegistrationStep3's outer
                    // loop uses.
                    selector ^= qmdzjx.akunde(769);

                    switch (selector)
                    {
                        case 128:
                            selector = 10;
                            continue;
                        case 129:
                            switch (state)
                            {
                                case -142:
                                    text = reduced.ToString(qmdzjw.akundb(30447));
                                    state = -8;
                                    break;
                                case -141:
                                    if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(text, qmdzjw.akundb(30441)))) >= qmdzjx.akunde(6))
                                    {
                                        proceed = true;
                                        continue;
                                    }

                                    // A failed length test takes the next state from qmdzjc.jwotjh
                                    // instead of a literal.
                                    state = qmdzjc.jwotjh(90);
                                    break;
                                case -140:
                                    state = -1;
                                    break;
                                case -139:
                                    // Returns the chain's result early, with the same expression
                                    // as ValidationStep1.
                                    return qmdzjx.akunde(0) != 0;
                                default:
                                    selector = 8;
                                    continue;
                            }

                            // The state XOR uses lookup 1090, separate from the selector's 769.
                            state ^= qmdzjx.akunde(1090);
                            selector = qmdzjx.akunde(27);
                            continue;
                        case 130:
                            state = qmdzhu.nvhqgi(91);
                            selector = 9;
                            continue;
                        case 131:
                            state ^= qmdzjx.akunde(1090);
                            selector = qmdzjx.akunde(27);
                            continue;
                        default:
                            selector = qmdzjx.akunde(27);
                            continue;
                    }
                }
            }

            // Hands the seed, possibly XORed, to ValidationStep3.
            return ValidationStep3.Check(seed, key, context);
        }
    }

    /// <summary>
    /// Third validation step, continuing into ValidationStep4.
    /// </summary>
    internal static class ValidationStep3
    {
        internal static bool Check(ulong seed, string key, qmdzia context)
        {
            string text = default(string);
            seed = seed % (ulong)qmdzjx.akunde(472);
            if ((decimal)seed < new decimal(qmdzjx.akunde(473)))
            {
                // The remainder for the XOR test is taken under lookup 10 here.
                if (seed % (ulong)qmdzjx.akunde(10) < (ulong)qmdzjx.akunde(474))
                {
                    seed = seed ^ (ulong)qmdzjx.akunde(475);
                }

                ulong reduced = seed % (ulong)qmdzjx.akunde(476);

                int state = qmdzhu.nvhqgi(111);
                int selector = -6;
                bool proceed = false;
                while (!proceed)
                {
                    selector ^= qmdzjx.akunde(1080);

                    switch (selector)
                    {
                        case -134:
                            selector = -3;
                            continue;
                        case -133:
                            switch (state)
                            {
                                case -131:
                                    state = -13;
                                    break;
                                case -130:
                                    text = reduced.ToString(qmdzjw.akundb(30417));
                                    state = -15;
                                    break;
                                case -129:
                                    if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(text, qmdzjw.akundb(30419)))) >= qmdzjx.akunde(6))
                                    {
                                        proceed = true;
                                        continue;
                                    }

                                    state = -242;
                                    break;
                                case -128:
                                    return qmdzjx.akunde(0) != 0;
                                default:
                                    // An unmatched state moves only the selector, which comes from
                                    // qmdzjc.jwotjh.
                                    selector = qmdzjc.jwotjh(94);
                                    continue;
                            }

                            // The state XOR uses lookup 80, while the selector uses 1080.
                            state ^= qmdzjx.akunde(80);
                            selector = qmdzhu.nvhqgi(108);
                            continue;
                        case -132:
                            state = qmdzhu.nvhqgi(111);
                            selector = -6;
                            continue;
                        case -131:
                            state ^= qmdzjx.akunde(80);
                            selector = qmdzhu.nvhqgi(108);
                            continue;
                        default:
                            selector = qmdzhu.nvhqgi(108);
                            continue;
                    }
                }
            }

            // Hands the seed on to ValidationStep4.
            return ValidationStep4.Check(seed, key, context);
        }
    }

    /// <summary>
    /// Fourth validation step, continuing into ValidationStep5.
    /// </summary>
    internal static class ValidationStep4
    {
        internal static bool Check(ulong seed, string key, qmdzia context)
        {
            string text = default(string);
            seed = seed % (ulong)qmdzjx.akunde(477);
            // Threshold comes from lookup 17; the block runs only for seeds strictly below it.
            if ((decimal)seed < new decimal(qmdzjx.akunde(17)))
            {
                // XOR test with its own divisor (325) and bound (478) lookups.
                if (seed % (ulong)qmdzjx.akunde(325) < (ulong)qmdzjx.akunde(478))
                {
                    seed = seed ^ (ulong)qmdzjx.akunde(479);
                }

                ulong reduced = seed % (ulong)qmdzjx.akunde(480);

                int state = qmdzjx.akunde(33);
                int selector = qmdzjx.akunde(7);
                bool proceed = false;
                while (!proceed)
                {
                    selector ^= qmdzjx.akunde(1090);

                    switch (selector)
                    {
                        case 140:
                            state = qmdzjx.akunde(33);
                            selector = qmdzjx.akunde(7);
                            continue;
                        case 141:
                            switch (state)
                            {
                                case 131:
                                    text = reduced.ToString(qmdzjw.akundb(30267));
                                    state = qmdzjx.akunde(23);
                                    break;
                                case 132:
                                    // Literal 11 is turned into the next state by the XOR with
                                    // lookup 75 below.
                                    state = 11;
                                    break;
                                case 133:
                                    if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(text, qmdzjw.akundb(30213)))) >= qmdzjx.akunde(6))
                                    {
                                        proceed = true;
                                        continue;
                                    }

                                    state = 9;
                                    break;
                                case 134:
                                    // Early result; no later validation step runs.
                                    return qmdzjx.akunde(0) != 0;
                                default:
                                    selector = 7;
                                    continue;
                            }

                            state ^= qmdzjx.akunde(75);
                            selector = qmdzjx.akunde(4);
                            continue;
                        case 142:
                            selector = 5;
                            continue;
                        case 143:
                            state ^= qmdzjx.akunde(75);
                            selector = qmdzjx.akunde(4);
                            continue;
                        default:
                            selector = qmdzjx.akunde(4);
                            continue;
                    }
                }
            }

            // Hands the seed on to ValidationStep5.
            return ValidationStep5.Check(seed, key, context);
        }
    }

    /// <summary>
    /// Fifth validation step, continuing into ValidationStep6.
    /// </summary>
    internal static class ValidationStep5
    {
        internal static bool Check(ulong seed, string key, qmdzia context)
        {
            string text = default(string);
            seed = seed % (ulong)qmdzjx.akunde(481);
            if ((decimal)seed < new decimal(qmdzjx.akunde(39)))
            {
                if (seed % (ulong)qmdzjx.akunde(482) < (ulong)qmdzjx.akunde(392))
                {
                    seed = seed ^ (ulong)qmdzjx.akunde(483);
                }

                ulong reduced = seed % (ulong)qmdzjx.akunde(484);

                int state = qmdzjx.akunde(27);
                // Both selector and state start from fixed values, and selector case -135 restores
                // them.
                int selector = -9;
                bool proceed = false;
                while (!proceed)
                {
                    selector ^= qmdzjx.akunde(1090);

                    switch (selector)
                    {
                        case -135:
                            state = qmdzjx.akunde(27);
                            selector = -9;
                            continue;
                        case -134:
                            switch (state)
                            {
                                case 134:
                                    state = 10;
                                    break;
                                case 135:
                                    // Formats reduced with this step's own format lookup; the text
                                    // stays local.
                                    text = reduced.ToString(qmdzjw.akundb(30317));
                                    state = 4;
                                    break;
                                case 136:
                                    if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(text, qmdzjw.akundb(30319)))) >= qmdzjx.akunde(6))
                                    {
                                        proceed = true;
                                        continue;
                                    }

                                    state = qmdzjx.akunde(8);
                                    break;
                                case 137:
                                    return qmdzjx.akunde(0) != 0;
                                default:
                                    selector = qmdzhu.nvhqgi(107);
                                    continue;
                            }

                            // The state XOR and the selector XOR use different lookups (1085 and
                            // 1090).
                            state ^= qmdzjx.akunde(1085);
                            selector = qmdzhu.nvhqgi(114);
                            continue;
                        case -133:
                            selector = -16;
                            continue;
                        case -132:
                            state ^= qmdzjx.akunde(1085);
                            selector = qmdzhu.nvhqgi(114);
                            continue;
                        default:
                            selector = qmdzhu.nvhqgi(114);
                            continue;
                    }
                }
            }

            // Hands the seed on to ValidationStep6.
            return ValidationStep6.Check(seed, key, context);
        }
    }

    /// <summary>
    /// Last validation step. If its machine does not return first, the result comes from
    /// qmdzbb.jftnmo.
    /// </summary>
    internal static class ValidationStep6
    {
        internal static bool Check(ulong seed, string key, qmdzia context)
        {
            string text = default(string);
            seed = seed % (ulong)qmdzjx.akunde(485);
            if ((decimal)seed < new decimal(qmdzjx.akunde(486)))
            {
                if (seed % (ulong)qmdzjx.akunde(487) < (ulong)qmdzjx.akunde(488))
                {
                    seed = seed ^ (ulong)qmdzjx.akunde(489);
                }

                ulong reduced = seed % (ulong)qmdzjx.akunde(490);

                // The starting state comes from qmdzhf.rurdag(133), and selector case 135 resets
                // to the same call.
                int state = qmdzhf.rurdag(133);
                int selector = 5;
                bool proceed = false;
                while (!proceed)
                {
                    selector ^= qmdzjx.akunde(1085);

                    switch (selector)
                    {
                        case 134:
                            selector = qmdzjx.akunde(23);
                            continue;
                        case 135:
                            state = qmdzhf.rurdag(133);
                            selector = 5;
                            continue;
                        case 136:
                            switch (state)
                            {
                                case -142:
                                    text = reduced.ToString(qmdzjw.akundb(30292));
                                    // After formatting, the next state comes from qmdzhw.fqxeby
                                    // instead of a literal.
                                    state = qmdzhw.fqxeby(132);
                                    break;
                                case -141:
                                    if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(string.Concat(text, qmdzjw.akundb(30294)))) >= qmdzjx.akunde(6))
                                    {
                                        proceed = true;
                                        continue;
                                    }

                                    state = -27;
                                    break;
                                case -140:
                                    state = -28;
                                    break;
                                case -139:
                                    // Early result that bypasses qmdzbb.jftnmo.
                                    return qmdzjx.akunde(0) != 0;
                                default:
                                    selector = 11;
                                    continue;
                            }

                            // The state XOR uses lookup 469, shared with RegistrationStep5's inner
                            // loop and RegistrationStep8's outer loop.
                            state ^= qmdzjx.akunde(469);
                            selector = qmdzjx.akunde(7);
                            continue;
                        case 137:
                            state ^= qmdzjx.akunde(469);
                            selector = qmdzjx.akunde(7);
                            continue;
                        default:
                            selector = qmdzjx.akunde(7);
                            continue;
                    }
                }
            }

            // The result comes from qmdzbb.jftnmo, called with the final seed together with the
            // key and context that every step passed along unchanged.
            return qmdzbb.jftnmo(seed, key, context);
        }
    }
}
