/*
 * Runs a chain of static methods that pass a ulong seed, a key string and a context object down a
 * fixed line: xlirjc.doygnb, xlirjd.mayhbr and so on through xlirjp.cayjub, then xlirjq.aumuhs,
 * which finally calls xlirkq.wufkfo. Each of the fourteen links from xlirjc to xlirjp reduces the
 * seed modulo a value, runs a XOR-driven state loop that may change the seed or let it pass, and
 * then runs a second loop that either lets the call continue or returns early, which ends the
 * whole chain. Every threshold, divisor and XOR key comes from xliroj.ynfrlj, xlirld.htyawf,
 * xlirnu.flvafw or xliras.kyrnxr, and every string comes from xliroi.ynfrlg, so which branch runs
 * depends entirely on what those return. xlirjr.shbdgu is the public bool entry: it seeds
 * xlirjs.wujyel, which ends in xlirjt.axjueo or a constant result, and it turns any exception into
 * a LicensingException. The only state kept between calls is the static flag xlirjq.ehffhj.
 */
using System;
using System.Linq;
using System.Runtime;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First link of the void chain. It keeps no state of its own, so a call that stops here never
    /// reaches any later link or xlirkq.wufkfo.
    /// </summary>
    static class xlirjc
    {
        /// <summary>
        /// key and context are never read here, only handed on; seed may be reduced and XOR-ed
        /// before it is passed to xlirjd.mayhbr.
        /// </summary>
        internal static void doygnb(ulong seed, string key, xlirmm context)
        {
            // Stays 0 unless the hash branch of the second loop runs, so the length check may see
            // only the single character "0" from it.
            int marker = 0;
            // Becomes true when seed reaches the threshold in the first loop, or when the length
            // check passes in the second loop; while it is true the early return is skipped.
            bool advance = false;
            // Bounds seed below the divisor before any comparison; if ynfrlj(896) returned zero,
            // the % would throw DivideByZeroException.
            seed %= (ulong)xliroj.ynfrlj(896);
            // Starting state; the same value is reloaded by the else branch whenever the decoded
            // state matches none of the cases.
            int state = xlirld.htyawf(39);
            while (true)
            {
                // The XOR runs at the top of every pass, so a branch that assigns state = s is
                // actually tested next as s ^ ynfrlj(26); with a key of 3, for example, assigning
                // -21 would be tested as -24.
                state ^= xliroj.ynfrlj(26);
                // Only four decoded states are handled: two tests on seed, one plain jump and one
                // XOR-and-exit. The loop ends only through a break, never by its condition.
                if (state == -50)
                {
                    // This exit leaves advance false and seed unchanged, so the second loop still
                    // decides whether the chain goes on.
                    if (seed % (ulong)xliroj.ynfrlj(898) >= (ulong)xliroj.ynfrlj(5))
                    {
                        break;
                    }
                    state = -21;
                }
                else if (state == -49)
                {
                    state = -11;
                }
                else if (state == -48)
                {
                    // This is the only exit that sets advance, which skips the second loop and its
                    // early return entirely.
                    if (seed >= (ulong)xliroj.ynfrlj(897))
                    {
                        advance = true;
                        break;
                    }
                    state = xlirld.htyawf(34);
                }
                else if (state == -47)
                {
                    // seed is changed only on this exit, and the changed value is what the rest of
                    // the chain receives.
                    seed ^= (ulong)xliroj.ynfrlj(899);
                    break;
                }
                else
                {
                    // Any unmatched value restarts the sequence from the initial state rather than
                    // failing.
                    state = xlirld.htyawf(39);
                }
            }

            if (!advance)
            {
                // Computed once, from seed as the first loop left it; it is used only to build the
                // marker hash.
                ulong remainder = seed % (ulong)xliroj.ynfrlj(854);
                // step follows the same scheme as state: it is XOR-ed with a fixed key at the top
                // of each pass before being compared.
                int step = xliroj.ynfrlj(12);
                while (!advance)
                {
                    step ^= xliroj.ynfrlj(801);
                    if (step == 49)
                    {
                        step = 5;
                    }
                    else if (step == 50)
                    {
                        // Enumerable.ToArray on a string yields its characters, so Count is simply
                        // the length of the concatenated string. marker.ToString() adds 1 to 11
                        // characters, for example 0 gives "0" and int.MinValue gives
                        // "-2147483648", on top of the appended string's length.
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(marker.ToString() + xliroi.ynfrlg(24693))) >= xliroj.ynfrlj(6))
                        {
                            // Setting advance ends the while loop, and control falls through to
                            // the next link.
                            advance = true;
                        }
                        else
                        {
                            // Sends step back through the XOR, so the next pass may reach the hash
                            // branch or the return.
                            step = xliroj.ynfrlj(0);
                        }
                    }
                    else if (step == 51)
                    {
                        // string.GetHashCode is not guaranteed to be the same across processes or
                        // runtimes, so marker, and with it the number of digits it adds, can
                        // differ between runs.
                        marker = remainder.ToString(xliroi.ynfrlg(24690)).GetHashCode();
                        step = 6;
                    }
                    else if (step == 52)
                    {
                        // Returning here skips xlirjd.mayhbr and every later link, so
                        // xlirkq.wufkfo is not reached on this call.
                        return;
                    }
                    else
                    {
                        step = xliroj.ynfrlj(12);
                    }
                }
            }

            // Reached only with advance true, whether it was set by the threshold test or by the
            // length check.
            xlirjd.mayhbr(seed, key, context);
        }
    }

    /// <summary>
    /// Second link, built the same way as xlirjc but with its own divisors and keys; it reads and
    /// writes no shared state.
    /// </summary>
    static class xlirjd
    {
        internal static void mayhbr(ulong seed, string key, xlirmm context)
        {
            int marker = 0;
            bool advance = false;
            // Because each link applies a fresh modulo, the seed that reaches xlirjq is bounded by
            // the divisor used in xlirjp.cayjub, after any XOR on exit.
            seed %= (ulong)xliroj.ynfrlj(900);
            int state = xlirnu.flvafw(15);
            while (true)
            {
                // Uses ynfrlj(552) as its XOR key; links share keys only where they call ynfrlj
                // with the same argument.
                state ^= xliroj.ynfrlj(552);
                if (state == -53)
                {
                    if (seed >= (ulong)xliroj.ynfrlj(901))
                    {
                        advance = true;
                        break;
                    }
                    state = -13;
                }
                else if (state == -52)
                {
                    // A pure jump: it changes no data and only picks the next state through
                    // xlirld.htyawf(46).
                    state = xlirld.htyawf(46);
                }
                else if (state == -51)
                {
                    // The test is on seed modulo ynfrlj(902), not on seed itself, so two seeds
                    // that differ by a multiple of that divisor take the same path here.
                    if (seed % (ulong)xliroj.ynfrlj(902) >= (ulong)xliroj.ynfrlj(43))
                    {
                        break;
                    }
                    state = -16;
                }
                else if (state == -50)
                {
                    seed ^= (ulong)xliroj.ynfrlj(903);
                    break;
                }
                else
                {
                    state = xlirnu.flvafw(15);
                }
            }

            if (!advance)
            {
                ulong remainder = seed % (ulong)xliroj.ynfrlj(904);
                int step = xliroj.ynfrlj(7);
                while (!advance)
                {
                    step ^= xliroj.ynfrlj(317);
                    if (step == 49)
                    {
                        // If marker is still 0 at this point, the count equals 1 plus the length
                        // of the appended string.
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(marker.ToString() + xliroi.ynfrlg(24679))) >= xliroj.ynfrlj(6))
                        {
                            advance = true;
                        }
                        else
                        {
                            step = 3;
                        }
                    }
                    else if (step == 50)
                    {
                        step = 5;
                    }
                    else if (step == 51)
                    {
                        // The format string comes from xliroi.ynfrlg and controls how the
                        // remainder is written before it is hashed.
                        marker = remainder.ToString(xliroi.ynfrlg(24668)).GetHashCode();
                        step = xliroj.ynfrlj(4);
                    }
                    else if (step == 52)
                    {
                        // Early return. It ends this call and all later links, exactly as in
                        // xlirjc.
                        return;
                    }
                    else
                    {
                        step = xliroj.ynfrlj(7);
                    }
                }
            }

            // Passes on the possibly XOR-ed seed.
            xlirje.ydrhug(seed, key, context);
        }
    }

    /// <summary>
    /// Third link. Its second loop tests negative step values, starting from xlirnu.flvafw(9).
    /// </summary>
    static class xlirje
    {
        internal static void ydrhug(ulong seed, string key, xlirmm context)
        {
            int marker = 0;
            bool advance = false;
            seed %= (ulong)xliroj.ynfrlj(905);
            // Initial state from xlirnu.flvafw(30); the first loop's decoded states here run from
            // -58 to -55.
            int state = xlirnu.flvafw(30);
            while (true)
            {
                // Uses ynfrlj(1046) as its XOR key, the same key xlirjg uses for its first loop.
                state ^= xliroj.ynfrlj(1046);
                if (state == -58)
                {
                    if (seed % (ulong)xliroj.ynfrlj(907) >= (ulong)xliroj.ynfrlj(12))
                    {
                        break;
                    }
                    state = -16;
                }
                else if (state == -57)
                {
                    // Jump-only state: -2 is XOR-ed on the next pass before it is compared.
                    state = -2;
                }
                else if (state == -56)
                {
                    if (seed >= (ulong)xliroj.ynfrlj(906))
                    {
                        advance = true;
                        break;
                    }
                    state = -1;
                }
                else if (state == -55)
                {
                    seed ^= (ulong)xliroj.ynfrlj(908);
                    break;
                }
                else
                {
                    state = xlirnu.flvafw(30);
                }
            }

            if (!advance)
            {
                ulong remainder = seed % (ulong)xliroj.ynfrlj(909);
                // The order of the if-else tests below does not matter; only the decoded step
                // value picks the branch.
                int step = xlirnu.flvafw(9);
                while (!advance)
                {
                    step ^= xliroj.ynfrlj(65);
                    if (step == -54)
                    {
                        // Hashing can run more than once if the loop cycles back, and each run
                        // overwrites marker with the same value because remainder does not change.
                        marker = remainder.ToString(xliroi.ynfrlg(24657)).GetHashCode();
                        step = -3;
                    }
                    else if (step == -53)
                    {
                        step = xlirld.htyawf(51);
                    }
                    else if (step == -52)
                    {
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(marker.ToString() + xliroi.ynfrlg(24659))) >= xliroj.ynfrlj(6))
                        {
                            advance = true;
                        }
                        else
                        {
                            step = -4;
                        }
                    }
                    else if (step == -51)
                    {
                        // Ends the chain without reaching xlirjf.gxhktt.
                        return;
                    }
                    else
                    {
                        step = xlirnu.flvafw(9);
                    }
                }
            }

            // Next link receives seed, key and context in the same order.
            xlirjf.gxhktt(seed, key, context);
        }
    }

    /// <summary>
    /// Fourth link. Its first loop decodes to positive states 62 through 65, XOR-ed with
    /// ynfrlj(932).
    /// </summary>
    static class xlirjf
    {
        internal static void gxhktt(ulong seed, string key, xlirmm context)
        {
            int marker = 0;
            bool advance = false;
            seed %= (ulong)xliroj.ynfrlj(910);
            // Starts from ynfrlj(1011), and the else branch reloads that same value.
            int state = xliroj.ynfrlj(1011);
            while (true)
            {
                state ^= xliroj.ynfrlj(932);
                if (state == 62)
                {
                    state = 5;
                }
                else if (state == 63)
                {
                    if (seed % (ulong)xliroj.ynfrlj(911) >= (ulong)xliroj.ynfrlj(5))
                    {
                        break;
                    }
                    // Unlike most links, the next state after this test comes from ynfrlj(964)
                    // rather than a literal.
                    state = xliroj.ynfrlj(964);
                }
                else if (state == 64)
                {
                    // The threshold is ynfrlj(339); reaching or passing it sets advance and skips
                    // the early-return loop.
                    if (seed >= (ulong)xliroj.ynfrlj(339))
                    {
                        advance = true;
                        break;
                    }
                    state = 4;
                }
                else if (state == 65)
                {
                    seed ^= (ulong)xliroj.ynfrlj(912);
                    break;
                }
                else
                {
                    state = xliroj.ynfrlj(1011);
                }
            }

            if (!advance)
            {
                // The divisor for remainder here is ynfrlj(180).
                ulong remainder = seed % (ulong)xliroj.ynfrlj(180);
                int step = xliroj.ynfrlj(8);
                while (!advance)
                {
                    step ^= xliroj.ynfrlj(317);
                    if (step == 49)
                    {
                        // The count check compares against ynfrlj(6) in every link, so all links
                        // apply the same minimum length.
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(marker.ToString() + xliroi.ynfrlg(24643))) >= xliroj.ynfrlj(6))
                        {
                            advance = true;
                        }
                        else
                        {
                            step = 3;
                        }
                    }
                    else if (step == 50)
                    {
                        marker = remainder.ToString(xliroi.ynfrlg(24633)).GetHashCode();
                        step = 6;
                    }
                    else if (step == 51)
                    {
                        step = 4;
                    }
                    else if (step == 52)
                    {
                        // The return leaves xlirjg.qusxgv and everything after it uncalled.
                        return;
                    }
                    else
                    {
                        step = xliroj.ynfrlj(8);
                    }
                }
            }

            // Reached only once advance is true.
            xlirjg.qusxgv(seed, key, context);
        }
    }

    /// <summary>
    /// Fifth link, built like the others; ynfrlj(913) to ynfrlj(916) supply its divisors and exit
    /// XOR.
    /// </summary>
    static class xlirjg
    {
        internal static void qusxgv(ulong seed, string key, xlirmm context)
        {
            int marker = 0;
            bool advance = false;
            seed %= (ulong)xliroj.ynfrlj(913);
            int state = xlirld.htyawf(51);
            while (true)
            {
                state ^= xliroj.ynfrlj(1046);
                if (state == -62)
                {
                    if (seed % (ulong)xliroj.ynfrlj(915) >= (ulong)xliroj.ynfrlj(5))
                    {
                        break;
                    }
                    // The next state comes from xlirnu.flvafw(18), so this path also depends on a
                    // second provider.
                    state = xlirnu.flvafw(18);
                }
                else if (state == -61)
                {
                    if (seed >= (ulong)xliroj.ynfrlj(914))
                    {
                        advance = true;
                        break;
                    }
                    state = -5;
                }
                else if (state == -60)
                {
                    state = -3;
                }
                else if (state == -59)
                {
                    seed ^= (ulong)xliroj.ynfrlj(916);
                    break;
                }
                else
                {
                    state = xlirld.htyawf(51);
                }
            }

            if (!advance)
            {
                // remainder uses ynfrlj(9), a much lower index than the surrounding 913 to 916,
                // but it is still used only for the hash.
                ulong remainder = seed % (ulong)xliroj.ynfrlj(9);
                int step = xliroj.ynfrlj(12);
                while (!advance)
                {
                    step ^= xliroj.ynfrlj(1016);
                    if (step == 51)
                    {
                        // Jump-only step; it changes neither marker nor advance.
                        step = xliroj.ynfrlj(1);
                    }
                    else if (step == 52)
                    {
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(marker.ToString() + xliroi.ynfrlg(24626))) >= xliroj.ynfrlj(6))
                        {
                            advance = true;
                        }
                        else
                        {
                            step = 4;
                        }
                    }
                    else if (step == 53)
                    {
                        marker = remainder.ToString(xliroi.ynfrlg(24619)).GetHashCode();
                        step = 6;
                    }
                    else if (step == 54)
                    {
                        return;
                    }
                    else
                    {
                        step = xliroj.ynfrlj(12);
                    }
                }
            }

            // Continues with xlirjh.qyjptr.
            xlirjh.qyjptr(seed, key, context);
        }
    }

    /// <summary>
    /// Sixth link; its first loop XORs with ynfrlj(552), like xlirjd.
    /// </summary>
    static class xlirjh
    {
        internal static void qyjptr(ulong seed, string key, xlirmm context)
        {
            int marker = 0;
            bool advance = false;
            seed %= (ulong)xliroj.ynfrlj(917);
            // Starting state ynfrlj(5); the same index also supplies a modulo bound in xlirjc and
            // xlirjf.
            int state = xliroj.ynfrlj(5);
            while (true)
            {
                state ^= xliroj.ynfrlj(552);
                if (state == 60)
                {
                    if (seed >= (ulong)xliroj.ynfrlj(918))
                    {
                        advance = true;
                        break;
                    }
                    state = 3;
                }
                else if (state == 61)
                {
                    // Compares seed modulo ynfrlj(919) with ynfrlj(6), the same value used as the
                    // minimum length in the count checks.
                    if (seed % (ulong)xliroj.ynfrlj(919) >= (ulong)xliroj.ynfrlj(6))
                    {
                        break;
                    }
                    state = 1;
                }
                else if (state == 62)
                {
                    state = 0;
                }
                else if (state == 63)
                {
                    seed ^= (ulong)xliroj.ynfrlj(920);
                    break;
                }
                else
                {
                    state = xliroj.ynfrlj(5);
                }
            }

            if (!advance)
            {
                ulong remainder = seed % (ulong)xliroj.ynfrlj(921);
                int step = xliroj.ynfrlj(8);
                while (!advance)
                {
                    // ynfrlj(1053) is the XOR key for this second loop and for xlirji's second
                    // loop.
                    step ^= xliroj.ynfrlj(1053);
                    if (step == 55)
                    {
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(marker.ToString() + xliroi.ynfrlg(24610))) >= xliroj.ynfrlj(6))
                        {
                            advance = true;
                        }
                        else
                        {
                            step = 7;
                        }
                    }
                    else if (step == 56)
                    {
                        marker = remainder.ToString(xliroi.ynfrlg(24597)).GetHashCode();
                        // The next step comes from ynfrlj(37) rather than a literal.
                        step = xliroj.ynfrlj(37);
                    }
                    else if (step == 57)
                    {
                        step = 4;
                    }
                    else if (step == 58)
                    {
                        // Stops the chain before xlirji.ykfsgd.
                        return;
                    }
                    else
                    {
                        step = xliroj.ynfrlj(8);
                    }
                }
            }

            xlirji.ykfsgd(seed, key, context);
        }
    }

    /// <summary>
    /// Seventh link; its first loop decodes to states -52 through -49 under ynfrlj(1074).
    /// </summary>
    static class xlirji
    {
        internal static void ykfsgd(ulong seed, string key, xlirmm context)
        {
            int marker = 0;
            bool advance = false;
            seed %= (ulong)xliroj.ynfrlj(922);
            int state = xlirnu.flvafw(15);
            while (true)
            {
                state ^= xliroj.ynfrlj(1074);
                if (state == -52)
                {
                    // The bound here is ynfrlj(52) rather than the smaller indexes used in earlier
                    // links, so a different share of seeds breaks out at this point.
                    if (seed % (ulong)xliroj.ynfrlj(924) >= (ulong)xliroj.ynfrlj(52))
                    {
                        break;
                    }
                    state = -9;
                }
                else if (state == -51)
                {
                    if (seed >= (ulong)xliroj.ynfrlj(923))
                    {
                        advance = true;
                        break;
                    }
                    state = -12;
                }
                else if (state == -50)
                {
                    state = -10;
                }
                else if (state == -49)
                {
                    seed ^= (ulong)xliroj.ynfrlj(925);
                    break;
                }
                else
                {
                    state = xlirnu.flvafw(15);
                }
            }

            if (!advance)
            {
                // remainder divisor is ynfrlj(540).
                ulong remainder = seed % (ulong)xliroj.ynfrlj(540);
                int step = xlirnu.flvafw(32);
                while (!advance)
                {
                    step ^= xliroj.ynfrlj(1053);
                    if (step == -55)
                    {
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(marker.ToString() + xliroi.ynfrlg(24599))) >= xliroj.ynfrlj(6))
                        {
                            advance = true;
                        }
                        else
                        {
                            step = -15;
                        }
                    }
                    else if (step == -54)
                    {
                        marker = remainder.ToString(xliroi.ynfrlg(24588)).GetHashCode();
                        step = -12;
                    }
                    else if (step == -53)
                    {
                        // The next step comes from xliras.kyrnxr(28), a fourth value provider used
                        // by this chain.
                        step = xliras.kyrnxr(28);
                    }
                    else if (step == -52)
                    {
                        // Returns without calling xlirjj.igfhsz.
                        return;
                    }
                    else
                    {
                        step = xlirnu.flvafw(32);
                    }
                }
            }

            xlirjj.igfhsz(seed, key, context);
        }
    }

    /// <summary>
    /// Eighth link, XOR-ed with ynfrlj(526) in its first loop.
    /// </summary>
    static class xlirjj
    {
        internal static void igfhsz(ulong seed, string key, xlirmm context)
        {
            int marker = 0;
            bool advance = false;
            seed %= (ulong)xliroj.ynfrlj(926);
            int state = xliroj.ynfrlj(53);
            while (true)
            {
                state ^= xliroj.ynfrlj(526);
                if (state == 54)
                {
                    state = 0;
                }
                else if (state == 55)
                {
                    // Modulo ynfrlj(289) compared with ynfrlj(37).
                    if (seed % (ulong)xliroj.ynfrlj(289) >= (ulong)xliroj.ynfrlj(37))
                    {
                        break;
                    }
                    state = 15;
                }
                else if (state == 56)
                {
                    if (seed >= (ulong)xliroj.ynfrlj(927))
                    {
                        advance = true;
                        break;
                    }
                    state = 1;
                }
                else if (state == 57)
                {
                    // The exit XOR with ynfrlj(928) is the only change to seed in this link
                    // besides the initial modulo.
                    seed ^= (ulong)xliroj.ynfrlj(928);
                    break;
                }
                else
                {
                    state = xliroj.ynfrlj(53);
                }
            }

            if (!advance)
            {
                ulong remainder = seed % (ulong)xliroj.ynfrlj(929);
                // Second loop starts from xlirld.htyawf(34) and decodes to negative steps -52 to
                // -49 under ynfrlj(1046).
                int step = xlirld.htyawf(34);
                while (!advance)
                {
                    step ^= xliroj.ynfrlj(1046);
                    if (step == -52)
                    {
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(marker.ToString() + xliroi.ynfrlg(24577))) >= xliroj.ynfrlj(6))
                        {
                            advance = true;
                        }
                        else
                        {
                            step = -10;
                        }
                    }
                    else if (step == -51)
                    {
                        // The format string index 24825 differs from the one appended in the
                        // length check; every link uses separate strings for the format and the
                        // suffix.
                        marker = remainder.ToString(xliroi.ynfrlg(24825)).GetHashCode();
                        step = -11;
                    }
                    else if (step == -50)
                    {
                        step = xlirnu.flvafw(32);
                    }
                    else if (step == -49)
                    {
                        // Ends the chain before xlirjk.plsorc.
                        return;
                    }
                    else
                    {
                        step = xlirld.htyawf(34);
                    }
                }
            }

            xlirjk.plsorc(seed, key, context);
        }
    }

    /// <summary>
    /// Ninth link, with positive states 60 to 63 under ynfrlj(932).
    /// </summary>
    static class xlirjk
    {
        internal static void plsorc(ulong seed, string key, xlirmm context)
        {
            int marker = 0;
            bool advance = false;
            seed %= (ulong)xliroj.ynfrlj(930);
            int state = xliroj.ynfrlj(4);
            while (true)
            {
                state ^= xliroj.ynfrlj(932);
                if (state == 60)
                {
                    // ynfrlj(932) is both the XOR key and the divisor here, so a change to that
                    // value shifts both the state decoding and this test.
                    if (seed % (ulong)xliroj.ynfrlj(932) >= (ulong)xliroj.ynfrlj(43))
                    {
                        break;
                    }
                    state = 4;
                }
                else if (state == 61)
                {
                    if (seed >= (ulong)xliroj.ynfrlj(931))
                    {
                        advance = true;
                        break;
                    }
                    // The next state comes from ynfrlj(12), which is XOR-ed with ynfrlj(932) on
                    // the next pass.
                    state = xliroj.ynfrlj(12);
                }
                else if (state == 62)
                {
                    state = 5;
                }
                else if (state == 63)
                {
                    seed ^= (ulong)xliroj.ynfrlj(933);
                    break;
                }
                else
                {
                    state = xliroj.ynfrlj(4);
                }
            }

            if (!advance)
            {
                ulong remainder = seed % (ulong)xliroj.ynfrlj(934);
                int step = xliroj.ynfrlj(53);
                while (!advance)
                {
                    // Second loop key ynfrlj(26), the same one xlirjc uses for its first loop.
                    step ^= xliroj.ynfrlj(26);
                    if (step == 51)
                    {
                        step = 9;
                    }
                    else if (step == 52)
                    {
                        marker = remainder.ToString(xliroi.ynfrlg(24818)).GetHashCode();
                        // After hashing, step comes from ynfrlj(51) and is decoded on the next
                        // pass.
                        step = xliroj.ynfrlj(51);
                    }
                    else if (step == 53)
                    {
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(marker.ToString() + xliroi.ynfrlg(24812))) >= xliroj.ynfrlj(6))
                        {
                            advance = true;
                        }
                        else
                        {
                            step = 12;
                        }
                    }
                    else if (step == 54)
                    {
                        // Returns before xlirjl.qnjyoj.
                        return;
                    }
                    else
                    {
                        step = xliroj.ynfrlj(53);
                    }
                }
            }

            xlirjl.qnjyoj(seed, key, context);
        }
    }

    /// <summary>
    /// Tenth link, with states -54 to -51 under ynfrlj(552).
    /// </summary>
    static class xlirjl
    {
        internal static void qnjyoj(ulong seed, string key, xlirmm context)
        {
            int marker = 0;
            bool advance = false;
            seed %= (ulong)xliroj.ynfrlj(935);
            int state = xlirld.htyawf(34);
            while (true)
            {
                state ^= xliroj.ynfrlj(552);
                if (state == -54)
                {
                    if (seed >= (ulong)xliroj.ynfrlj(936))
                    {
                        advance = true;
                        break;
                    }
                    state = -11;
                }
                else if (state == -53)
                {
                    if (seed % (ulong)xliroj.ynfrlj(937) >= (ulong)xliroj.ynfrlj(43))
                    {
                        break;
                    }
                    state = -13;
                }
                else if (state == -52)
                {
                    // A jump through xlirld.htyawf(46), as in xlirjd.
                    state = xlirld.htyawf(46);
                }
                else if (state == -51)
                {
                    seed ^= (ulong)xliroj.ynfrlj(938);
                    break;
                }
                else
                {
                    state = xlirld.htyawf(34);
                }
            }

            if (!advance)
            {
                ulong remainder = seed % (ulong)xliroj.ynfrlj(664);
                int step = xlirnu.flvafw(32);
                while (!advance)
                {
                    // ynfrlj(1076) decodes steps to -62 through -59 here; xlirjo uses the same key
                    // with positive steps.
                    step ^= xliroj.ynfrlj(1076);
                    if (step == -62)
                    {
                        marker = remainder.ToString(xliroi.ynfrlg(24796)).GetHashCode();
                        step = -15;
                    }
                    else if (step == -61)
                    {
                        step = -10;
                    }
                    else if (step == -60)
                    {
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(marker.ToString() + xliroi.ynfrlg(24798))) >= xliroj.ynfrlj(6))
                        {
                            advance = true;
                        }
                        else
                        {
                            step = -16;
                        }
                    }
                    else if (step == -59)
                    {
                        // Stops the chain before xlirjm.qnfjwc.
                        return;
                    }
                    else
                    {
                        step = xlirnu.flvafw(32);
                    }
                }
            }

            xlirjm.qnfjwc(seed, key, context);
        }
    }

    /// <summary>
    /// Eleventh link; its first loop runs under ynfrlj(317), positive states 62 to 65.
    /// </summary>
    static class xlirjm
    {
        internal static void qnfjwc(ulong seed, string key, xlirmm context)
        {
            int marker = 0;
            bool advance = false;
            seed %= (ulong)xliroj.ynfrlj(939);
            int state = xliroj.ynfrlj(24);
            while (true)
            {
                state ^= xliroj.ynfrlj(317);
                if (state == 62)
                {
                    state = 9;
                }
                else if (state == 63)
                {
                    if (seed >= (ulong)xliroj.ynfrlj(940))
                    {
                        advance = true;
                        break;
                    }
                    // The next state comes from ynfrlj(1079).
                    state = xliroj.ynfrlj(1079);
                }
                else if (state == 64)
                {
                    if (seed % (ulong)xliroj.ynfrlj(941) >= (ulong)xliroj.ynfrlj(5))
                    {
                        break;
                    }
                    // The literal 118 lies far outside the handled range before the XOR, so it
                    // matches a case only if the XOR key maps it there; otherwise the else
                    // restarts.
                    state = 118;
                }
                else if (state == 65)
                {
                    seed ^= (ulong)xliroj.ynfrlj(942);
                    break;
                }
                else
                {
                    state = xliroj.ynfrlj(24);
                }
            }

            if (!advance)
            {
                ulong remainder = seed % (ulong)xliroj.ynfrlj(943);
                int step = xlirnu.flvafw(15);
                while (!advance)
                {
                    // Second loop XOR key ynfrlj(21), decoding to -59 through -56.
                    step ^= xliroj.ynfrlj(21);
                    if (step == -59)
                    {
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(marker.ToString() + xliroi.ynfrlg(24613))) >= xliroj.ynfrlj(6))
                        {
                            advance = true;
                        }
                        else
                        {
                            step = -5;
                        }
                    }
                    else if (step == -58)
                    {
                        marker = remainder.ToString(xliroi.ynfrlg(24603)).GetHashCode();
                        // As in xlirji, the next step comes from xliras.kyrnxr(28).
                        step = xliras.kyrnxr(28);
                    }
                    else if (step == -57)
                    {
                        step = -12;
                    }
                    else if (step == -56)
                    {
                        // Early exit that skips xlirjn.ikebpb.
                        return;
                    }
                    else
                    {
                        step = xlirnu.flvafw(15);
                    }
                }
            }

            xlirjn.ikebpb(seed, key, context);
        }
    }

    /// <summary>
    /// Twelfth link, XOR-ed with ynfrlj(1016) and decoding to -62 through -59.
    /// </summary>
    static class xlirjn
    {
        internal static void ikebpb(ulong seed, string key, xlirmm context)
        {
            int marker = 0;
            bool advance = false;
            seed %= (ulong)xliroj.ynfrlj(944);
            int state = xlirnu.flvafw(30);
            while (true)
            {
                state ^= xliroj.ynfrlj(1016);
                if (state == -62)
                {
                    state = -16;
                }
                else if (state == -61)
                {
                    if (seed >= (ulong)xliroj.ynfrlj(945))
                    {
                        advance = true;
                        break;
                    }
                    state = -10;
                }
                else if (state == -60)
                {
                    // Compares seed modulo ynfrlj(486) with ynfrlj(8).
                    if (seed % (ulong)xliroj.ynfrlj(486) >= (ulong)xliroj.ynfrlj(8))
                    {
                        break;
                    }
                    state = -9;
                }
                else if (state == -59)
                {
                    seed ^= (ulong)xliroj.ynfrlj(946);
                    break;
                }
                else
                {
                    state = xlirnu.flvafw(30);
                }
            }

            if (!advance)
            {
                // remainder uses ynfrlj(297).
                ulong remainder = seed % (ulong)xliroj.ynfrlj(297);
                int step = xliroj.ynfrlj(52);
                while (!advance)
                {
                    step ^= xliroj.ynfrlj(1046);
                    if (step == 52)
                    {
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(marker.ToString() + xliroi.ynfrlg(24590))) >= xliroj.ynfrlj(6))
                        {
                            advance = true;
                        }
                        else
                        {
                            // On a failed check, step becomes ynfrlj(53) instead of a literal, so
                            // the retry path also depends on the provider.
                            step = xliroj.ynfrlj(53);
                        }
                    }
                    else if (step == 53)
                    {
                        marker = remainder.ToString(xliroi.ynfrlg(24583)).GetHashCode();
                        step = 13;
                    }
                    else if (step == 54)
                    {
                        step = 15;
                    }
                    else if (step == 55)
                    {
                        // Returns before xlirjo.njjxdr.
                        return;
                    }
                    else
                    {
                        step = xliroj.ynfrlj(52);
                    }
                }
            }

            xlirjo.njjxdr(seed, key, context);
        }
    }

    /// <summary>
    /// Thirteenth link, under ynfrlj(317) with positive states 49 to 52.
    /// </summary>
    static class xlirjo
    {
        internal static void njjxdr(ulong seed, string key, xlirmm context)
        {
            int marker = 0;
            bool advance = false;
            seed %= (ulong)xliroj.ynfrlj(947);
            int state = xliroj.ynfrlj(7);
            while (true)
            {
                state ^= xliroj.ynfrlj(317);
                if (state == 49)
                {
                    state = xliroj.ynfrlj(4);
                }
                else if (state == 50)
                {
                    // Modulo ynfrlj(594) compared with ynfrlj(52).
                    if (seed % (ulong)xliroj.ynfrlj(594) >= (ulong)xliroj.ynfrlj(52))
                    {
                        break;
                    }
                    state = 3;
                }
                else if (state == 51)
                {
                    if (seed >= (ulong)xliroj.ynfrlj(948))
                    {
                        advance = true;
                        break;
                    }
                    state = 5;
                }
                else if (state == 52)
                {
                    seed ^= (ulong)xliroj.ynfrlj(949);
                    break;
                }
                else
                {
                    state = xliroj.ynfrlj(7);
                }
            }

            if (!advance)
            {
                ulong remainder = seed % (ulong)xliroj.ynfrlj(950);
                int step = xliroj.ynfrlj(43);
                while (!advance)
                {
                    // ynfrlj(1076) again, this time decoding to positive steps 58 through 61.
                    step ^= xliroj.ynfrlj(1076);
                    if (step == 58)
                    {
                        step = xliroj.ynfrlj(51);
                    }
                    else if (step == 59)
                    {
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(marker.ToString() + xliroi.ynfrlg(24827))) >= xliroj.ynfrlj(6))
                        {
                            advance = true;
                        }
                        else
                        {
                            step = 8;
                        }
                    }
                    else if (step == 60)
                    {
                        marker = remainder.ToString(xliroi.ynfrlg(24816)).GetHashCode();
                        step = 14;
                    }
                    else if (step == 61)
                    {
                        // Ends the chain before xlirjp.cayjub.
                        return;
                    }
                    else
                    {
                        step = xliroj.ynfrlj(43);
                    }
                }
            }

            xlirjp.cayjub(seed, key, context);
        }
    }

    /// <summary>
    /// Fourteenth and last link of the uniform chain; it hands off to xlirjq.aumuhs.
    /// </summary>
    static class xlirjp
    {
        internal static void cayjub(ulong seed, string key, xlirmm context)
        {
            int marker = 0;
            bool advance = false;
            seed %= (ulong)xliroj.ynfrlj(951);
            int state = xliroj.ynfrlj(42);
            while (true)
            {
                // XOR key ynfrlj(1053), decoding to states 53 through 56.
                state ^= xliroj.ynfrlj(1053);
                if (state == 53)
                {
                    state = xliroj.ynfrlj(24);
                }
                else if (state == 54)
                {
                    if (seed >= (ulong)xliroj.ynfrlj(952))
                    {
                        advance = true;
                        break;
                    }
                    state = 10;
                }
                else if (state == 55)
                {
                    // Modulo ynfrlj(623) compared with ynfrlj(52).
                    if (seed % (ulong)xliroj.ynfrlj(623) >= (ulong)xliroj.ynfrlj(52))
                    {
                        break;
                    }
                    state = 5;
                }
                else if (state == 56)
                {
                    seed ^= (ulong)xliroj.ynfrlj(953);
                    break;
                }
                else
                {
                    state = xliroj.ynfrlj(42);
                }
            }

            if (!advance)
            {
                ulong remainder = seed % (ulong)xliroj.ynfrlj(954);
                int step = xliroj.ynfrlj(53);
                while (!advance)
                {
                    // Second loop under ynfrlj(1016), decoding to steps 60 through 63.
                    step ^= xliroj.ynfrlj(1016);
                    if (step == 60)
                    {
                        marker = remainder.ToString(xliroi.ynfrlg(24805)).GetHashCode();
                        step = 12;
                    }
                    else if (step == 61)
                    {
                        step = 15;
                    }
                    else if (step == 62)
                    {
                        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(marker.ToString() + xliroi.ynfrlg(24807))) >= xliroj.ynfrlj(6))
                        {
                            advance = true;
                        }
                        else
                        {
                            step = 13;
                        }
                    }
                    else if (step == 63)
                    {
                        // Returns without calling xlirjq.aumuhs, so the final link and
                        // xlirkq.wufkfo do not run.
                        return;
                    }
                    else
                    {
                        step = xliroj.ynfrlj(53);
                    }
                }
            }

            // The seed passed here has gone through every link's modulo and any exit XORs.
            xlirjq.aumuhs(seed, key, context);
        }
    }

    /// <summary>
    /// Final link of the chain; it ignores the modulo pattern and decides by a string comparison
    /// and a static flag.
    /// </summary>
    static class xlirjq
    {
        /// <summary>
        /// Shared by every call in the process. Nothing in this file clears it, so once it is true
        /// it stays true.
        /// </summary>
        internal static bool ehffhj;

        /// <summary>
        /// Returns without calling xlirkq.wufkfo whenever the flag is set, either earlier or by
        /// this call.
        /// </summary>
        internal static void aumuhs(ulong seed, string key, xlirmm context)
        {
            // Millisecond is 0 to 999, so seed grows by at most 999 and depends on the wall-clock
            // time of the call; the addition wraps on overflow unless the build enables overflow
            // checking.
            seed += (ulong)System.DateTime.Now.Millisecond;
            // text joins seed's decimal digits, two strings from xliroi.ynfrlg and the key, in
            // that order.
            string text = seed.ToString() + xliroi.ynfrlg(24791) + key + xliroi.ynfrlg(24785);
            if (!ehffhj)
            {
                // The comparison runs only while the flag is false, so a single match fixes the
                // flag for the rest of the process.
                ehffhj = text == seed.ToString(xliroi.ynfrlg(24776));
            }

            // Checked after the assignment, so the call that first sets the flag also returns
            // here.
            if (ehffhj)
            {
                return;
            }

            // Only key and context go on; the seed ends its role here.
            xlirkq.wufkfo(key, context);
        }
    }

    /// <summary>
    /// Public-facing wrapper that starts the separate bool chain rooted at xlirjs.wujyel.
    /// </summary>
    static class xlirjr
    {
        /// <summary>
        /// Returns whatever wujyel returns. Any exception thrown inside that chain, including from
        /// xlirjt.axjueo, reaches the caller only as a LicensingException built with the same
        /// context.
        /// </summary>
        public static bool shbdgu(string key, xlirmm context)
        {
            try
            {
                // The starting seed is a fixed value from ynfrlj(955), so no caller input affects
                // it.
                ulong seed = (ulong)xliroj.ynfrlj(955);
                return xlirjs.wujyel(seed, key, context);
            }
            catch (System.Exception ex)
            {
                // The ?? "" keeps Trim from throwing if Message were null.
                string message = ex.Message ?? "";
                // ex itself is not passed on, so the caller sees only its trimmed message, without
                // its type or stack trace.
                throw new IronSoftware.Exceptions.LicensingException(context, message.Trim());
            }
        }
    }

    /// <summary>
    /// Head of the bool chain. It either forwards to xlirjt.axjueo or returns a constant decided by
    /// ynfrlj(0).
    /// </summary>
    static class xlirjs
    {
        /// <summary>
        /// seed comes from xlirjr.shbdgu; key and context are passed through untouched.
        /// </summary>
        internal static bool wujyel(ulong seed, string key, xlirmm context)
        {
            // Stays null until the step-59 branch formats remainder.
            string formatted = null;
            // A zero divisor here would throw, and shbdgu would turn that into a
            // LicensingException.
            seed %= (ulong)xliroj.ynfrlj(956);
            // C# has no built-in comparison between ulong and int, so seed is cast to decimal and
            // the int converts implicitly, giving an exact comparison.
            if ((decimal)seed < xliroj.ynfrlj(526))
            {
                // The XOR below happens only when the remainder falls below ynfrlj(569).
                if (seed % (ulong)xliroj.ynfrlj(501) < (ulong)xliroj.ynfrlj(569))
                {
                    // This changed seed is what xlirjt.axjueo receives on either return path.
                    seed ^= (ulong)xliroj.ynfrlj(957);
                }

                // Taken after the optional XOR, so it reflects the seed that will be passed on.
                ulong remainder = seed % (ulong)xliroj.ynfrlj(958);
                // Starting with reset true makes the first pass load step and state.
                bool reset = true;
                int step = 0;
                int state = 0;
                while (true)
                {
                    // Reloads both counters when the first pass starts and whenever state decodes
                    // to 60.
                    if (reset)
                    {
                        step = xliroj.ynfrlj(0);
                        state = 9;
                        reset = false;
                    }

                    // state is XOR-ed with ynfrlj(526) on every pass, including right after a
                    // reset, so the literal 9 is never compared directly.
                    state ^= xliroj.ynfrlj(526);
                    // State 60 only requests a reload on the next pass; nothing else changes.
                    if (state == 60)
                    {
                        reset = true;
                    }
                    else if (state == 61)
                    {
                        state = 11;
                    }
                    else if (state == 62)
                    {
                        // step is examined only when state decodes to 62. Each handled step below
                        // falls through to the XOR with ynfrlj(932), which picks the next step.
                        if (step == 58)
                        {
                            step = 1;
                        }
                        else if (step == 59)
                        {
                            // remainder is written with the format string from
                            // xliroi.ynfrlg(24772).
                            formatted = remainder.ToString(xliroi.ynfrlg(24772));
                            step = 7;
                        }
                        else if (step == 60)
                        {
                            // If formatted is still null, C# concatenation treats it as empty, so
                            // the count is just the length of the appended string.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(formatted + xliroi.ynfrlg(24752))) >= xliroj.ynfrlj(6))
                            {
                                // Passing the length check forwards to xlirjt.axjueo, and its
                                // result becomes shbdgu's result.
                                return xlirjt.axjueo(seed, key, context);
                            }
                            step = xliroj.ynfrlj(4);
                        }
                        else if (step == 61)
                        {
                            // Returns false when ynfrlj(0) is 0 and true otherwise, without
                            // calling axjueo.
                            return xliroj.ynfrlj(0) != 0;
                        }
                        else
                        {
                            // The continue skips the step XOR below, so an unmatched step keeps
                            // its value while state is reloaded.
                            state = xliroj.ynfrlj(37);
                            continue;
                        }

                        // Advances step by XOR, so the next step branch tests the new value XOR
                        // ynfrlj(932).
                        step ^= xliroj.ynfrlj(932);
                        state = xliroj.ynfrlj(24);
                    }
                    else if (state == 63)
                    {
                        // State 63 advances step the same way without running any step branch.
                        step ^= xliroj.ynfrlj(932);
                        state = xliroj.ynfrlj(24);
                    }
                    else
                    {
                        // Any other decoded state only reloads state; step is left as it was.
                        state = xliroj.ynfrlj(24);
                    }
                }
            }

            // Seeds at or above ynfrlj(526) after the modulo skip the loop and go straight to
            // axjueo unchanged.
            return xlirjt.axjueo(seed, key, context);
        }
    }
}
