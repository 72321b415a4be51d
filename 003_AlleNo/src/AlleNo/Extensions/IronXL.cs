/*
 * Passes a seed, a key string and a product value down two chains of static methods, one class per
 * stage. The void chain runs from esaryg.lgwvry through eleven stages to esaryr.sktwez. Each stage
 * reduces the seed modulo a looked-up value and runs one or two switch loops, in which a state
 * number is XORed with a lookup to pick the case. A stage then either returns, ending the chain,
 * or calls the next stage with the possibly altered seed. The bool chain starts at esarys.cdlgnj
 * and runs esaryt to esaryu to esaryv to esaryw, each stage returning its own value or the next
 * stage's. The only shared state is esaryr's static flag, which decides whether esarzr.omrohr is
 * reached.
 */
using IronSoftware.Exceptions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First stage of the void chain. Its one method either stops or hands an updated seed to
    /// esaryh.yaqnhb.
    /// </summary>
    static internal class esaryg
    {
        /// <summary>
        /// Returns nothing; its only effect is whether the call reaches esaryh.yaqnhb. The first
        /// loop has three ways to end: set forward and skip the second loop, stop with the seed
        /// unchanged, or XOR the seed with a constant and stop. If forward is still false, the
        /// second loop hashes a remainder. It ends either by setting forward, which falls through
        /// to the next stage, or by returning, which ends the whole chain here.
        /// </summary>
        internal static void lgwvry(ulong seed, string key, esasbr product)
        {
            // hash starts at 0. If the length-check case runs before the hashing case, it measures
            // the text "0" plus the suffix.
            int hash = default(int);
            // The (long) cast sign-extends the int lookup before it becomes a ulong modulus. A
            // modulus of zero would throw DivideByZeroException here.
            seed = seed % (ulong)(long)esasdq.repwcz(909);
            bool forward = false;
            bool settled = false;
            // The loop can end only through a case that sets settled. Any state value without a
            // case is reset to this starting lookup.
            int step = esasdq.repwcz(0);
            while (!settled)
            {
                // The XOR runs at the top of every pass, even after a case assigns a plain literal
                // such as 3 or 29. Those literals are inputs to the next XOR, not case labels
                // themselves. For instance, a state of 6 XORed with a mask of 75 would select case
                // 77.
                step ^= esasdq.repwcz(505);
                switch (step)
                {
                    case 77:
                        // A seed at or above this threshold sets both flags. The hashing loop is
                        // then skipped and the seed goes on to esaryh unchanged.
                        if (seed >= (ulong)(long)esasdq.repwcz(338))
                        {
                            forward = true;
                            settled = true;
                            break;
                        }
                        step = esasdq.repwcz(5);
                        break;
                    case 78:
                        step = 3;
                        break;
                    case 79:
                        // This branch ends the loop without setting forward. The seed stays as
                        // reduced, but the second loop still has to pass before the chain
                        // continues.
                        if (seed % (ulong)(long)esasdq.repwcz(910) >= (ulong)(long)esasdq.repwcz(5))
                        {
                            settled = true;
                            break;
                        }
                        step = 29;
                        break;
                    case 80:
                        // This is the only branch that changes the seed before it is passed on.
                        // Both the second loop and the next stage receive the XORed value.
                        seed ^= (ulong)esasdq.repwcz(911);
                        settled = true;
                        break;
                    default:
                        step = esasdq.repwcz(0);
                        break;
                }
            }
            if (!forward)
            {
                // The remainder is fixed once before the loop, so re-running the hashing case
                // yields the same hash each time.
                ulong remainder = seed % (ulong)(long)esasdq.repwcz(180);
                int phase = esasdq.repwcz(5);
                while (!forward)
                {
                    phase ^= esasdq.repwcz(549);
                    switch (phase)
                    {
                        case 74:
                            if ((hash.ToString() + esasdp.repwcw(32059)).ToArray().Count() >= esasdq.repwcz(6))
                            {
                                forward = true;
                                break;
                            }
                            phase = 4;
                            break;
                        case 75:
                            // Formats the remainder with a format string and takes the resulting
                            // string's hash code. The hash is used only by the length check.
                            hash = remainder.ToString(esasdp.repwcw(32001)).GetHashCode();
                            phase = 3;
                            break;
                        case 76:
                            phase = 5;
                            break;
                        case 77:
                            // Returning here skips esaryh and every later stage, including the
                            // clock check in esaryr, for this call.
                            return;
                        default:
                            phase = esasdq.repwcz(5);
                            break;
                    }
                }
            }
            esaryh.yaqnhb(seed, key, product);
        }
    }

    /// <summary>
    /// Second stage. It has the same two-loop shape as esaryg but its own lookups, and it forwards
    /// to esaryi.xmclvm.
    /// </summary>
    static internal class esaryh
    {
        internal static void yaqnhb(ulong seed, string key, esasbr product)
        {
            int hash = default(int);
            // The reduction applies to the seed as received, so the previous stage's modulus and
            // XOR combine with this one.
            seed = seed % (ulong)(long)esasdq.repwcz(912);
            bool forward = false;
            bool settled = false;
            int step = esasdq.repwcz(66);
            while (!settled)
            {
                step ^= esasdq.repwcz(1088);
                switch (step)
                {
                    case 73:
                        // At or above this threshold, forward is set and the seed skips the
                        // hashing loop on its way to esaryi.
                        if (seed >= (ulong)(long)esasdq.repwcz(913))
                        {
                            forward = true;
                            settled = true;
                            break;
                        }
                        step = esasdq.repwcz(1033);
                        break;
                    case 74:
                        // The seed's remainder modulo one lookup is compared with another. Success
                        // ends the loop without forward, so the second loop decides whether the
                        // chain goes on.
                        if (seed % (ulong)(long)esasdq.repwcz(914) >= (ulong)(long)esasdq.repwcz(5))
                        {
                            settled = true;
                            break;
                        }
                        step = 31;
                        break;
                    case 75:
                        step = 24;
                        break;
                    case 76:
                        // XORs in a stage-specific constant. Every later stage starts from this
                        // changed value.
                        seed ^= (ulong)esasdq.repwcz(915);
                        settled = true;
                        break;
                    default:
                        step = esasdq.repwcz(66);
                        break;
                }
            }
            if (!forward)
            {
                ulong remainder = seed % (ulong)(long)esasdq.repwcz(9);
                int phase = esasdq.repwcz(1061);
                while (!forward)
                {
                    phase ^= esasdq.repwcz(549);
                    switch (phase)
                    {
                        case 83:
                            // The break leaves only the switch. The while condition then sees
                            // forward and exits, and control reaches the call to esaryi.
                            if ((hash.ToString() + esasdp.repwcw(32022)).ToArray().Count() >= esasdq.repwcz(6))
                            {
                                forward = true;
                                break;
                            }
                            phase = 31;
                            break;
                        case 84:
                            phase = 29;
                            break;
                        case 85:
                            hash = remainder.ToString(esasdp.repwcw(32031)).GetHashCode();
                            phase = 26;
                            break;
                        case 86:
                            // Ends the chain at this stage. No later stage, and not esarzr.omrohr,
                            // runs for this call.
                            return;
                        default:
                            phase = esasdq.repwcz(1061);
                            break;
                    }
                }
            }
            esaryi.xmclvm(seed, key, product);
        }
    }

    /// <summary>
    /// Third stage. Its second loop starts from esarpr.ojcnld instead of esasdq.repwcz, and it
    /// forwards to esaryj.dotnsz.
    /// </summary>
    static internal class esaryi
    {
        internal static void xmclvm(ulong seed, string key, esasbr product)
        {
            int hash = default(int);
            seed = seed % (ulong)(long)esasdq.repwcz(916);
            bool forward = false;
            bool settled = false;
            // In this stage, case 86 compares against repwcz(6) rather than the repwcz(5) used in
            // the first two stages. Each stage's comparison values come from its own lookups.
            int step = esasdq.repwcz(480);
            while (!settled)
            {
                step ^= esasdq.repwcz(544);
                switch (step)
                {
                    case 85:
                        step = 31;
                        break;
                    case 86:
                        if (seed % (ulong)(long)esasdq.repwcz(918) >= (ulong)(long)esasdq.repwcz(6))
                        {
                            settled = true;
                            break;
                        }
                        step = 18;
                        break;
                    case 87:
                        // The threshold test sets forward, so a large enough reduced seed passes
                        // straight through to esaryj.
                        if (seed >= (ulong)(long)esasdq.repwcz(917))
                        {
                            forward = true;
                            settled = true;
                            break;
                        }
                        step = esasdq.repwcz(1061);
                        break;
                    case 88:
                        seed ^= (ulong)esasdq.repwcz(919);
                        settled = true;
                        break;
                    default:
                        step = esasdq.repwcz(480);
                        break;
                }
            }
            if (!forward)
            {
                ulong remainder = seed % (ulong)(long)esasdq.repwcz(920);
                // The second loop's labels are negative. An XOR of two ints is negative only when
                // exactly one operand is negative, so the start and mask here must differ in sign
                // for a case to match.
                int phase = esarpr.ojcnld(45);
                while (!forward)
                {
                    phase ^= esasdq.repwcz(1010);
                    switch (phase)
                    {
                        case -73:
                            phase = -25;
                            break;
                        case -72:
                            // The hash comes from the remainder's formatted text, so two seeds
                            // with the same remainder give the same hash in one process.
                            hash = remainder.ToString(esasdp.repwcw(32117)).GetHashCode();
                            phase = -23;
                            break;
                        case -71:
                            if ((hash.ToString() + esasdp.repwcw(32119)).ToArray().Count() >= esasdq.repwcz(6))
                            {
                                forward = true;
                                break;
                            }
                            phase = -22;
                            break;
                        case -70:
                            // Returning stops the chain before esaryj.
                            return;
                        default:
                            phase = esarpr.ojcnld(45);
                            break;
                    }
                }
            }
            // Reached when the first loop set forward or the length check did.
            esaryj.dotnsz(seed, key, product);
        }
    }

    /// <summary>
    /// Fourth stage. Its start and reset values come from esascy.penxqe, and it forwards to
    /// esaryk.fvmuef.
    /// </summary>
    static internal class esaryj
    {
        internal static void dotnsz(ulong seed, string key, esasbr product)
        {
            int hash = default(int);
            seed = seed % (ulong)(long)esasdq.repwcz(921);
            bool forward = false;
            bool settled = false;
            // The first loop also uses negative labels, so the start from esascy.penxqe and the
            // mask lookup have to differ in sign for any case to match.
            int step = esascy.penxqe(17);
            while (!settled)
            {
                step ^= esasdq.repwcz(1026);
                switch (step)
                {
                    case -77:
                        step = -1;
                        break;
                    case -76:
                        if (seed % (ulong)(long)esasdq.repwcz(923) >= (ulong)(long)esasdq.repwcz(20))
                        {
                            settled = true;
                            break;
                        }
                        // This branch takes its next state from
                        // IronXL.Options.LoadingOptions.dyesvi. The state machine therefore
                        // depends on a member outside these classes as well as on the lookup
                        // tables.
                        step = IronXL.Options.LoadingOptions.dyesvi(20);
                        break;
                    case -75:
                        if (seed >= (ulong)(long)esasdq.repwcz(922))
                        {
                            forward = true;
                            settled = true;
                            break;
                        }
                        step = -8;
                        break;
                    case -74:
                        seed ^= (ulong)esasdq.repwcz(924);
                        settled = true;
                        break;
                    default:
                        step = esascy.penxqe(17);
                        break;
                }
            }
            if (!forward)
            {
                ulong remainder = seed % (ulong)(long)esasdq.repwcz(539);
                int phase = esarqo.jlijsp(14);
                while (!forward)
                {
                    phase ^= esasdq.repwcz(544);
                    switch (phase)
                    {
                        case -72:
                            phase = -14;
                            break;
                        case -71:
                            if ((hash.ToString() + esasdp.repwcw(32126)).ToArray().Count() >= esasdq.repwcz(6))
                            {
                                forward = true;
                                break;
                            }
                            phase = esarqo.jlijsp(6);
                            break;
                        case -70:
                            hash = remainder.ToString(esasdp.repwcw(32088)).GetHashCode();
                            phase = -13;
                            break;
                        case -69:
                            // Ends the chain here.
                            return;
                        default:
                            phase = esarqo.jlijsp(14);
                            break;
                    }
                }
            }
            esaryk.fvmuef(seed, key, product);
        }
    }

    /// <summary>
    /// Fifth stage. It uses the same two loops with positive labels and forwards to esaryl.ykymup.
    /// </summary>
    static internal class esaryk
    {
        internal static void fvmuef(ulong seed, string key, esasbr product)
        {
            int hash = default(int);
            seed = seed % (ulong)(long)esasdq.repwcz(925);
            bool forward = false;
            bool settled = false;
            int step = esasdq.repwcz(0);
            while (!settled)
            {
                step ^= esasdq.repwcz(1010);
                switch (step)
                {
                    case 80:
                        if (seed >= (ulong)(long)esasdq.repwcz(926))
                        {
                            forward = true;
                            settled = true;
                            break;
                        }
                        // Small literals such as 2, 1 and 3 move to another case only after the
                        // next XOR with the same mask.
                        step = 2;
                        break;
                    case 81:
                        step = 1;
                        break;
                    case 82:
                        // The comparison values here come from repwcz(288) and repwcz(41), unlike
                        // earlier stages.
                        if (seed % (ulong)(long)esasdq.repwcz(288) >= (ulong)(long)esasdq.repwcz(41))
                        {
                            settled = true;
                            break;
                        }
                        step = 3;
                        break;
                    case 83:
                        seed ^= (ulong)esasdq.repwcz(927);
                        settled = true;
                        break;
                    default:
                        step = esasdq.repwcz(0);
                        break;
                }
            }
            if (!forward)
            {
                // A seed that reaches this point without forward is reduced once more, so the hash
                // depends only on this remainder.
                ulong remainder = seed % (ulong)(long)esasdq.repwcz(928);
                int phase = esasdq.repwcz(1033);
                while (!forward)
                {
                    phase ^= esasdq.repwcz(1088);
                    switch (phase)
                    {
                        case 73:
                            phase = 26;
                            break;
                        case 74:
                            hash = remainder.ToString(esasdp.repwcw(32092)).GetHashCode();
                            phase = 24;
                            break;
                        case 75:
                            // Only a long enough hash text plus suffix lets the chain continue.
                            if ((hash.ToString() + esasdp.repwcw(32179)).ToArray().Count() >= esasdq.repwcz(6))
                            {
                                forward = true;
                                break;
                            }
                            phase = esasdq.repwcz(655);
                            break;
                        case 76:
                            // Returning skips esaryl through esaryr.
                            return;
                        default:
                            phase = esasdq.repwcz(1033);
                            break;
                    }
                }
            }
            esaryl.ykymup(seed, key, product);
        }
    }

    /// <summary>
    /// Sixth stage. Same pattern again; it forwards to esarym.vyckmf.
    /// </summary>
    static internal class esaryl
    {
        internal static void ykymup(ulong seed, string key, esasbr product)
        {
            int hash = default(int);
            seed = seed % (ulong)(long)esasdq.repwcz(929);
            bool forward = false;
            bool settled = false;
            int step = esasdq.repwcz(58);
            while (!settled)
            {
                step ^= esasdq.repwcz(1042);
                switch (step)
                {
                    case 71:
                        if (seed >= (ulong)(long)esasdq.repwcz(930))
                        {
                            forward = true;
                            settled = true;
                            break;
                        }
                        step = 27;
                        break;
                    case 72:
                        step = esasdq.repwcz(66);
                        break;
                    case 73:
                        if (seed % (ulong)(long)esasdq.repwcz(931) >= (ulong)(long)esasdq.repwcz(46))
                        {
                            settled = true;
                            break;
                        }
                        step = 24;
                        break;
                    case 74:
                        // This constant XOR, rather than the threshold test, is what alters the
                        // seed that esarym receives.
                        seed ^= (ulong)esasdq.repwcz(932);
                        settled = true;
                        break;
                    default:
                        step = esasdq.repwcz(58);
                        break;
                }
            }
            if (!forward)
            {
                ulong remainder = seed % (ulong)(long)esasdq.repwcz(933);
                int phase = esasdq.repwcz(41);
                while (!forward)
                {
                    phase ^= esasdq.repwcz(1085);
                    switch (phase)
                    {
                        case 76:
                            // Because hash is 0 until the hashing case runs, the order in which
                            // the XORed phase values visit cases decides which text is measured.
                            if ((hash.ToString() + esasdp.repwcw(32140)).ToArray().Count() >= esasdq.repwcz(6))
                            {
                                forward = true;
                                break;
                            }
                            phase = 8;
                            break;
                        case 77:
                            hash = remainder.ToString(esasdp.repwcw(32151)).GetHashCode();
                            phase = 11;
                            break;
                        case 78:
                            phase = 9;
                            break;
                        case 79:
                            // Ends the chain here.
                            return;
                        default:
                            phase = esasdq.repwcz(41);
                            break;
                    }
                }
            }
            esarym.vyckmf(seed, key, product);
        }
    }

    /// <summary>
    /// Seventh stage. It forwards to esaryn.gfvgku.
    /// </summary>
    static internal class esarym
    {
        internal static void vyckmf(ulong seed, string key, esasbr product)
        {
            int hash = default(int);
            seed = seed % (ulong)(long)esasdq.repwcz(934);
            bool forward = false;
            bool settled = false;
            int step = esasdq.repwcz(6);
            while (!settled)
            {
                step ^= esasdq.repwcz(959);
                switch (step)
                {
                    case 80:
                        step = 1;
                        break;
                    case 81:
                        if (seed % (ulong)(long)esasdq.repwcz(936) >= (ulong)(long)esasdq.repwcz(46))
                        {
                            settled = true;
                            break;
                        }
                        step = 2;
                        break;
                    case 82:
                        // At or above the threshold, the call proceeds with the reduced seed and
                        // no hashing.
                        if (seed >= (ulong)(long)esasdq.repwcz(935))
                        {
                            forward = true;
                            settled = true;
                            break;
                        }
                        step = esasdq.repwcz(0);
                        break;
                    case 83:
                        seed ^= (ulong)esasdq.repwcz(937);
                        settled = true;
                        break;
                    default:
                        step = esasdq.repwcz(6);
                        break;
                }
            }
            if (!forward)
            {
                // The remainder modulus here comes from repwcz(663), so stages hash differently
                // sized remainders.
                ulong remainder = seed % (ulong)(long)esasdq.repwcz(663);
                int phase = esasdq.repwcz(127);
                while (!forward)
                {
                    phase ^= esasdq.repwcz(549);
                    switch (phase)
                    {
                        case 81:
                            hash = remainder.ToString(esasdp.repwcw(32236)).GetHashCode();
                            phase = 27;
                            break;
                        case 82:
                            if ((hash.ToString() + esasdp.repwcw(32238)).ToArray().Count() >= esasdq.repwcz(6))
                            {
                                forward = true;
                                break;
                            }
                            phase = 29;
                            break;
                        case 83:
                            phase = esasdq.repwcz(66);
                            break;
                        case 84:
                            // Returning here skips esaryn and all later stages.
                            return;
                        default:
                            phase = esasdq.repwcz(127);
                            break;
                    }
                }
            }
            esaryn.gfvgku(seed, key, product);
        }
    }

    /// <summary>
    /// Eighth stage. Its first loop starts and resets from IronXL.Options.LoadingOptions.dyesvi,
    /// with negative labels, and it forwards to esaryo.vedgnq.
    /// </summary>
    static internal class esaryn
    {
        internal static void gfvgku(ulong seed, string key, esasbr product)
        {
            int hash = default(int);
            seed = seed % (ulong)(long)esasdq.repwcz(938);
            bool forward = false;
            bool settled = false;
            int step = IronXL.Options.LoadingOptions.dyesvi(35);
            while (!settled)
            {
                step ^= esasdq.repwcz(577);
                switch (step)
                {
                    case -85:
                        step = -27;
                        break;
                    case -84:
                        if (seed >= (ulong)(long)esasdq.repwcz(939))
                        {
                            forward = true;
                            settled = true;
                            break;
                        }
                        // This branch takes its next state from esascy.penxqe, so this loop draws
                        // on three lookup sources.
                        step = esascy.penxqe(21);
                        break;
                    case -83:
                        if (seed % (ulong)(long)esasdq.repwcz(940) >= (ulong)(long)esasdq.repwcz(5))
                        {
                            settled = true;
                            break;
                        }
                        step = -32;
                        break;
                    case -82:
                        seed ^= (ulong)esasdq.repwcz(941);
                        settled = true;
                        break;
                    default:
                        step = IronXL.Options.LoadingOptions.dyesvi(35);
                        break;
                }
            }
            if (!forward)
            {
                ulong remainder = seed % (ulong)(long)esasdq.repwcz(942);
                int phase = esasdq.repwcz(1);
                while (!forward)
                {
                    // The second loop's mask is repwcz(47), and its labels run from 72 to 75.
                    phase ^= esasdq.repwcz(47);
                    switch (phase)
                    {
                        case 72:
                            phase = 3;
                            break;
                        case 73:
                            if ((hash.ToString() + esasdp.repwcw(31311)).ToArray().Count() >= esasdq.repwcz(6))
                            {
                                forward = true;
                                break;
                            }
                            phase = 0;
                            break;
                        case 74:
                            hash = remainder.ToString(esasdp.repwcw(31325)).GetHashCode();
                            phase = esasdq.repwcz(5);
                            break;
                        case 75:
                            // Ends the chain before esaryo.
                            return;
                        default:
                            phase = esasdq.repwcz(1);
                            break;
                    }
                }
            }
            esaryo.vedgnq(seed, key, product);
        }
    }

    /// <summary>
    /// Ninth stage. It forwards to esaryp.eyeehh.
    /// </summary>
    static internal class esaryo
    {
        internal static void vedgnq(ulong seed, string key, esasbr product)
        {
            int hash = default(int);
            seed = seed % (ulong)(long)esasdq.repwcz(943);
            bool forward = false;
            bool settled = false;
            // The first loop starts and resets from IronXL.Options.LoadingOptions.dyesvi(16) and
            // uses negative labels.
            int step = IronXL.Options.LoadingOptions.dyesvi(16);
            while (!settled)
            {
                step ^= esasdq.repwcz(959);
                switch (step)
                {
                    case -76:
                        if (seed >= (ulong)(long)esasdq.repwcz(944))
                        {
                            forward = true;
                            settled = true;
                            break;
                        }
                        step = -25;
                        break;
                    case -75:
                        step = esascy.penxqe(15);
                        break;
                    case -74:
                        if (seed % (ulong)(long)esasdq.repwcz(485) >= (ulong)(long)esasdq.repwcz(8))
                        {
                            settled = true;
                            break;
                        }
                        step = -26;
                        break;
                    case -73:
                        seed ^= (ulong)esasdq.repwcz(945);
                        settled = true;
                        break;
                    default:
                        step = IronXL.Options.LoadingOptions.dyesvi(16);
                        break;
                }
            }
            if (!forward)
            {
                ulong remainder = seed % (ulong)(long)esasdq.repwcz(296);
                // The second loop starts from esascy.penxqe(23), and one branch takes its next
                // state from esarpj.cxtrai.
                int phase = esascy.penxqe(23);
                while (!forward)
                {
                    phase ^= esasdq.repwcz(1087);
                    switch (phase)
                    {
                        case -78:
                            phase = -26;
                            break;
                        case -77:
                            hash = remainder.ToString(esasdp.repwcw(31399)).GetHashCode();
                            phase = -32;
                            break;
                        case -76:
                            if ((hash.ToString() + esasdp.repwcw(31401)).ToArray().Count() >= esasdq.repwcz(6))
                            {
                                forward = true;
                                break;
                            }
                            phase = esarpj.cxtrai(54);
                            break;
                        case -75:
                            // Returning skips esaryp, esaryq and esaryr.
                            return;
                        default:
                            phase = esascy.penxqe(23);
                            break;
                    }
                }
            }
            esaryp.eyeehh(seed, key, product);
        }
    }

    /// <summary>
    /// Tenth stage. It forwards to esaryq.bqfpnh.
    /// </summary>
    static internal class esaryp
    {
        internal static void eyeehh(ulong seed, string key, esasbr product)
        {
            int hash = default(int);
            seed = seed % (ulong)(long)esasdq.repwcz(946);
            bool forward = false;
            bool settled = false;
            int step = esascy.penxqe(25);
            while (!settled)
            {
                step ^= esasdq.repwcz(1010);
                switch (step)
                {
                    case -85:
                        step = esascy.penxqe(11);
                        break;
                    case -84:
                        // The comparison uses repwcz(593) as modulus and repwcz(20) as threshold.
                        if (seed % (ulong)(long)esasdq.repwcz(593) >= (ulong)(long)esasdq.repwcz(20))
                        {
                            settled = true;
                            break;
                        }
                        step = -2;
                        break;
                    case -83:
                        if (seed >= (ulong)(long)esasdq.repwcz(947))
                        {
                            forward = true;
                            settled = true;
                            break;
                        }
                        step = -4;
                        break;
                    case -82:
                        seed ^= (ulong)esasdq.repwcz(948);
                        settled = true;
                        break;
                    default:
                        step = esascy.penxqe(25);
                        break;
                }
            }
            if (!forward)
            {
                ulong remainder = seed % (ulong)(long)esasdq.repwcz(949);
                // The second loop uses esarqo.jlijsp for its start, reset and one branch target.
                int phase = esarqo.jlijsp(10);
                while (!forward)
                {
                    phase ^= esasdq.repwcz(386);
                    switch (phase)
                    {
                        case -74:
                            if ((hash.ToString() + esasdp.repwcw(31406)).ToArray().Count() >= esasdq.repwcz(6))
                            {
                                forward = true;
                                break;
                            }
                            phase = esarqo.jlijsp(4);
                            break;
                        case -73:
                            hash = remainder.ToString(esasdp.repwcw(31420)).GetHashCode();
                            phase = -7;
                            break;
                        case -72:
                            phase = -9;
                            break;
                        case -71:
                            // Ends the chain here.
                            return;
                        default:
                            phase = esarqo.jlijsp(10);
                            break;
                    }
                }
            }
            esaryq.bqfpnh(seed, key, product);
        }
    }

    /// <summary>
    /// Eleventh stage, the last of the two-loop stages. It hands off to esaryr.sktwez, the only
    /// stage that reads the clock.
    /// </summary>
    static internal class esaryq
    {
        internal static void bqfpnh(ulong seed, string key, esasbr product)
        {
            int hash = default(int);
            seed = seed % (ulong)(long)esasdq.repwcz(950);
            bool forward = false;
            bool settled = false;
            int step = esasdq.repwcz(6);
            while (!settled)
            {
                step ^= esasdq.repwcz(959);
                switch (step)
                {
                    case 80:
                        step = esasdq.repwcz(1);
                        break;
                    case 81:
                        if (seed % (ulong)(long)esasdq.repwcz(622) >= (ulong)(long)esasdq.repwcz(20))
                        {
                            settled = true;
                            break;
                        }
                        step = 2;
                        break;
                    case 82:
                        // At or above the threshold, the reduced seed goes straight to esaryr.
                        if (seed >= (ulong)(long)esasdq.repwcz(951))
                        {
                            forward = true;
                            settled = true;
                            break;
                        }
                        step = 0;
                        break;
                    case 83:
                        seed ^= (ulong)esasdq.repwcz(952);
                        settled = true;
                        break;
                    default:
                        step = esasdq.repwcz(6);
                        break;
                }
            }
            if (!forward)
            {
                // The last remainder in the void chain. Everything sktwez gets as seed has passed
                // through every earlier reduction.
                ulong remainder = seed % (ulong)(long)esasdq.repwcz(953);
                int phase = esasdq.repwcz(5);
                while (!forward)
                {
                    phase ^= esasdq.repwcz(555);
                    switch (phase)
                    {
                        case 74:
                            hash = remainder.ToString(esasdp.repwcw(31360)).GetHashCode();
                            phase = esasdq.repwcz(6);
                            break;
                        case 75:
                            if ((hash.ToString() + esasdp.repwcw(31364)).ToArray().Count() >= esasdq.repwcz(6))
                            {
                                forward = true;
                                break;
                            }
                            phase = 5;
                            break;
                        case 76:
                            phase = 4;
                            break;
                        case 77:
                            // Returning here means esarzr.omrohr is not reached for this call.
                            return;
                        default:
                            phase = esasdq.repwcz(5);
                            break;
                    }
                }
            }
            esaryr.sktwez(seed, key, product);
        }
    }

    /// <summary>
    /// Final stage of the void chain. It decides, from the clock, the key and a static flag,
    /// whether to call esarzr.omrohr.
    /// </summary>
    static internal class esaryr
    {
        internal static bool ujomji = false;

        internal static void sktwez(ulong seed, string key, esasbr product)
        {
            // Adds the current millisecond, 0 to 999. A seed of 41 read at 250 ms becomes 291, so
            // the same seed can give different strings on different calls.
            seed += (ulong)DateTime.Now.Millisecond;
            // The probe joins the seed's default text, a suffix, the key and a second suffix, so
            // its content depends on the key.
            string probe = seed.ToString() + esasdp.repwcw(31378) + key + esasdp.repwcw(31380);
            // The comparison runs only while the flag is false. Once it succeeds, it is never
            // evaluated again.
            if (!ujomji)
            {
                // Ordinary string equality between the probe and the seed formatted with a format
                // string.
                ujomji = probe == seed.ToString(esasdp.repwcw(31391));
            }
            if (ujomji)
            {
                return;
            }
            // Reached only when the flag is still false after the check.
            esarzr.omrohr(key, product);
        }
    }

    /// <summary>
    /// Entry to the bool chain. Its one public method turns every exception from the chain into a
    /// LicensingException.
    /// </summary>
    static internal class esarys
    {
        /// <summary>
        /// Returns whatever esaryt.sdxaiz and the stages after it return. Only the trimmed message
        /// of the caught exception is carried into the new exception; the exception object itself
        /// is not passed.
        /// </summary>
        public static bool cdlgnj(string key, esasbr product)
        {
            try
            {
                // The seed comes from a lookup rather than a parameter, so every call starts the
                // chain from the same value.
                ulong seed = (ulong)esasdq.repwcz(954);
                return esaryt.sdxaiz(seed, key, product);
            }
            catch (System.Exception ex)
            {
                // Catches every exception type, including a DivideByZeroException from a zero
                // modulus in any stage. If Message is null, the ?. and ?? pair supplies an empty
                // string.
                throw new LicensingException(product, ex.Message?.Trim() ?? "");
            }
        }
    }

    /// <summary>
    /// First stage of the bool chain. It returns a value from its own loop or from esaryu.sgidoj.
    /// </summary>
    static internal class esaryt
    {
        /// <summary>
        /// Reduces the seed. Only when the result is below a threshold does it run a loop driven by
        /// two states, step and action. That loop either returns directly or sets forward and falls
        /// through to esaryu. A seed at or above the threshold skips the loop entirely.
        /// </summary>
        internal static bool sdxaiz(ulong seed, string key, esasbr product)
        {
            // text is null until the formatting action runs. Concatenating null with a string
            // treats it as empty, so a length check made first counts only the suffix.
            string text = default(string);
            seed = seed % (ulong)(long)esasdq.repwcz(955);
            // Both sides become decimal, which holds every ulong and int exactly. C# has no
            // implicit comparison between ulong and int, and a negative threshold here simply
            // makes the test false.
            if ((decimal)seed < new decimal(esasdq.repwcz(525)))
            {
                if (seed % (ulong)(long)esasdq.repwcz(500) < (ulong)(long)esasdq.repwcz(568))
                {
                    seed ^= (ulong)esasdq.repwcz(956);
                }
                ulong remainder = seed % (ulong)(long)esasdq.repwcz(957);
                bool forward = false;
                int action = esasdq.repwcz(66);
                int step = -5;
                while (!forward)
                {
                    step ^= esasdq.repwcz(549);
                    // advance is cleared each pass. Only the inner action cases set it, and it
                    // makes the loop re-derive action and step together.
                    bool advance = false;
                    switch (step)
                    {
                        case -81:
                            step = -26;
                            break;
                        case -80:
                            action = esasdq.repwcz(66);
                            step = -5;
                            break;
                        case -79:
                            // Runs only when step has been XORed to -79. The inner switch on
                            // action formats the text, checks its length, moves to another action
                            // or returns.
                            switch (action)
                            {
                                case 84:
                                    text = remainder.ToString(esasdp.repwcw(31464));
                                    action = 27;
                                    advance = true;
                                    break;
                                case 85:
                                    if ((text + esasdp.repwcw(31466)).ToArray().Count() >= esasdq.repwcz(6))
                                    {
                                        forward = true;
                                        // The break leaves only the inner switch. With advance
                                        // false, forward ends the loop and control goes to esaryu.
                                        break;
                                    }
                                    action = 25;
                                    advance = true;
                                    break;
                                case 86:
                                    action = 24;
                                    advance = true;
                                    break;
                                case 87:
                                    // Returns whether repwcz(0) is nonzero, skipping esaryu and
                                    // every later stage.
                                    return esasdq.repwcz(0) != 0;
                                default:
                                    // An unmatched action leaves action alone but changes step, so
                                    // the next XOR selects a different outer case.
                                    step = -7;
                                    break;
                            }
                            break;
                        case -78:
                            advance = true;
                            break;
                        default:
                            step = esarqo.jlijsp(10);
                            break;
                    }
                    if (advance)
                    {
                        // action is XORed with a second mask and step is reset to the
                        // esarqo.jlijsp value. The next pass therefore starts from a new pair.
                        action ^= esasdq.repwcz(577);
                        step = esarqo.jlijsp(10);
                    }
                }
            }
            // Reached when the seed was not below the threshold or the loop ended through forward.
            return esaryu.sgidoj(seed, key, product);
        }
    }

    /// <summary>
    /// Second bool stage. Same shape as esaryt with its own lookups; it forwards to esaryv.vwtupb.
    /// </summary>
    static internal class esaryu
    {
        internal static bool sgidoj(ulong seed, string key, esasbr product)
        {
            string text = default(string);
            seed = seed % (ulong)(long)esasdq.repwcz(958);
            // The decimal comparison gates the loop. A reduced seed at or above this value goes
            // straight to esaryv.
            if ((decimal)seed < new decimal(esasdq.repwcz(959)))
            {
                if (seed % (ulong)(long)esasdq.repwcz(32) < (ulong)(long)esasdq.repwcz(122))
                {
                    seed ^= (ulong)esasdq.repwcz(960);
                }
                ulong remainder = seed % (ulong)(long)esasdq.repwcz(961);
                bool forward = false;
                int action = esasdq.repwcz(66);
                // step starts at the literal 4 and is XORed with repwcz(1088) before each switch,
                // so 4 is never a label itself.
                int step = 4;
                while (!forward)
                {
                    step ^= esasdq.repwcz(1088);
                    bool advance = false;
                    switch (step)
                    {
                        case 84:
                            action = esasdq.repwcz(66);
                            step = 4;
                            break;
                        case 85:
                            step = 6;
                            break;
                        case 86:
                            switch (action)
                            {
                                case 72:
                                    action = 27;
                                    advance = true;
                                    break;
                                case 73:
                                    text = remainder.ToString(esasdp.repwcw(31430));
                                    action = 25;
                                    advance = true;
                                    break;
                                case 74:
                                    // With text still null, this counts only the suffix's
                                    // characters; after formatting, it counts the formatted
                                    // remainder as well.
                                    if ((text + esasdp.repwcw(31432)).ToArray().Count() >= esasdq.repwcz(6))
                                    {
                                        forward = true;
                                        break;
                                    }
                                    action = 24;
                                    advance = true;
                                    break;
                                case 75:
                                    // Returns whether repwcz(0) is nonzero and ends the chain at
                                    // this stage.
                                    return esasdq.repwcz(0) != 0;
                                default:
                                    step = esasdq.repwcz(12);
                                    break;
                            }
                            break;
                        case 87:
                            advance = true;
                            break;
                        default:
                            step = esasdq.repwcz(8);
                            break;
                    }
                    if (advance)
                    {
                        // This stage uses the same mask repwcz(1088) for step and action,
                        // resetting step to repwcz(8) after each advance.
                        action ^= esasdq.repwcz(1088);
                        step = esasdq.repwcz(8);
                    }
                }
            }
            // Reached when the loop was skipped or ended through forward.
            return esaryv.vwtupb(seed, key, product);
        }
    }

    /// <summary>
    /// Third bool stage. It forwards to esaryw.bktdsg.
    /// </summary>
    static internal class esaryv
    {
        internal static bool vwtupb(ulong seed, string key, esasbr product)
        {
            string text = default(string);
            seed = seed % (ulong)(long)esasdq.repwcz(962);
            if ((decimal)seed < new decimal(esasdq.repwcz(963)))
            {
                if (seed % (ulong)(long)esasdq.repwcz(821) < (ulong)(long)esasdq.repwcz(760))
                {
                    seed ^= (ulong)esasdq.repwcz(964);
                }
                ulong remainder = seed % (ulong)(long)esasdq.repwcz(965);
                bool forward = false;
                // action starts and resets from esarpr.ojcnld(50), and its labels are negative.
                // XOR with repwcz(1088) yields a negative value only if exactly one of the two
                // operands is negative.
                int action = esarpr.ojcnld(50);
                int step = esasdq.repwcz(486);
                while (!forward)
                {
                    step ^= esasdq.repwcz(1026);
                    bool advance = false;
                    switch (step)
                    {
                        case 79:
                            action = esarpr.ojcnld(50);
                            step = esasdq.repwcz(486);
                            break;
                        case 80:
                            step = 28;
                            break;
                        case 81:
                            switch (action)
                            {
                                case -74:
                                    if ((text + esasdp.repwcw(32036)).ToArray().Count() >= esasdq.repwcz(6))
                                    {
                                        forward = true;
                                        // Leaves the inner switch. forward then ends the loop, and
                                        // control reaches esaryw.
                                        break;
                                    }
                                    action = -22;
                                    advance = true;
                                    break;
                                case -73:
                                    action = -28;
                                    advance = true;
                                    break;
                                case -72:
                                    text = remainder.ToString(esasdp.repwcw(32057));
                                    action = -27;
                                    advance = true;
                                    break;
                                case -71:
                                    // Returns whether repwcz(0) is nonzero; esaryw is not called.
                                    return esasdq.repwcz(0) != 0;
                                default:
                                    // Setting step to 3 sends the next pass through the XOR with
                                    // repwcz(1026) to a new outer case.
                                    step = 3;
                                    break;
                            }
                            break;
                        case 82:
                            advance = true;
                            break;
                        default:
                            step = esasdq.repwcz(480);
                            break;
                    }
                    if (advance)
                    {
                        action ^= esasdq.repwcz(1088);
                        step = esasdq.repwcz(480);
                    }
                }
            }
            return esaryw.bktdsg(seed, key, product);
        }
    }
}
