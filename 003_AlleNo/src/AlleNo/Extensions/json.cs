/*
 * Runs a chain of license checks. Each stage takes a ulong seed, the license key and a jdnijy
 * context, and either ends the chain with a bool or hands a changed seed to the next stage. In the
 * bool chain, each stage first reduces the seed by a modulus from jdnilx.uuqnfg. It then walks a
 * state loop whose state is XORed with a lookup value on every turn, and the route that loop picks
 * decides whether the stage returns early or forwards. The chain runs from jdniev to jdnife and
 * ends in jdniff.chkimg, which adds the current millisecond, keeps a static latch and otherwise
 * forwards to jdnihy.sigmqr. A second, void chain starts at jdnifg.rcgytq with a fixed seed and
 * passes through jdnifh and jdnifi to jdnifj.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;
using IronXL;

namespace AlleNo.Extensions
{
    internal static class jdniev
    {
        /// <summary>
        /// First stage of the bool chain. message is set to null first so every path leaves it
        /// assigned. When the call is forwarded, the next stage's out parameter replaces any text
        /// formatted here, so only a stage that returns by itself can hand a message back.
        /// </summary>
        internal static bool rsgcdx(ulong seed, string licenseKey, jdnijy context, out string message)
        {
            message = null;
            var hash = 0;
            var route = 0;
            // Reduces the seed first so the threshold tests below work on a bounded value. With a
            // modulus of 100, for instance, a seed of 1234 becomes 34. A zero modulus would throw
            // DivideByZeroException.
            seed %= (ulong)jdnilx.uuqnfg(733);
            // The switch runs the arm for the XOR of the current state and the key, not for the
            // stored value. The default arm resets state to its start, so an unmatched value
            // starts the same sequence again instead of leaving the loop.
            var state = jdnilx.uuqnfg(1061);
            // route stays 0 until an arm chooses one. 1 means the seed gets an extra XOR before
            // the second loop. 2 means the second loop runs on the seed as it is. 3 skips the
            // second loop and forwards at once.
            while (route == 0)
            {
                state ^= jdnilx.uuqnfg(505);
                switch (state)
                {
                    case 79: state = 2; break;
                    case 80:
                        // Seeds whose remainder reaches the lookup threshold take route 2. The
                        // others move to a new state and are tested again on a later turn.
                        if (seed % (ulong)jdnilx.uuqnfg(735) >= (ulong)jdnilx.uuqnfg(4))
                        { route = 2; break; }
                        state = 31;
                        break;
                    case 81:
                        // A seed at or above this bound goes straight to the forwarding call and
                        // gets no more work in this stage.
                        if (seed >= (ulong)jdnilx.uuqnfg(734))
                        { route = 3; break; }
                        state = jdnilx.uuqnfg(480);
                        break;
                    case 82: route = 1; break;
                    default: state = jdnilx.uuqnfg(1061); break;
                }
            }
            // Routes 1 and 2 both enter the second loop. Route 3 falls through to the call at the
            // end.
            if (route != 3)
            {
                if (route == 1)
                    seed ^= (ulong)jdnilx.uuqnfg(472);
                // remainder is taken after any XOR and stays fixed for the rest of the loop, so
                // routes 1 and 2 can hash different values.
                var remainder = seed % (ulong)jdnilx.uuqnfg(736);
                var step = jdnilx.uuqnfg(480);
                // The loop ends in one of two ways: a return from the stage, or route set to 3,
                // which forwards the call. The break inside the if leaves only the switch, and the
                // while test then sees route 3.
                while (route != 3)
                {
                    step ^= jdnilx.uuqnfg(959);
                    switch (step)
                    {
                        // The hash is the string hash code of the formatted remainder. On runtimes
                        // that randomize string hashing per process, this value, and the length
                        // measured from it, need not repeat between runs.
                        case 76: hash = remainder.ToString(jdnilw.uuqnfd(9596)).GetHashCode(); step = 30; break;
                        // The message holds the seed as it stands at this point, after the modulus
                        // and any XOR.
                        case 77: message = string.Format(jdnilw.uuqnfd(9586), seed); step = 31; break;
                        case 78: message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1)); step = jdnilx.uuqnfg(0); break;
                        case 79:
                            // Counts the characters of the hash's decimal text joined with a
                            // lookup string. A negative hash adds a minus sign, which is one more
                            // character and can push the count over the threshold.
                            if (string.Concat(hash.ToString(), jdnilw.uuqnfd(9581)).ToArray().Count() >= jdnilx.uuqnfg(6))
                            { route = 3; break; }
                            step = 28;
                            break;
                        case 80: step = 1; break;
                        // Returning here ends the whole chain with the bool made from lookup value
                        // 0, and message keeps whatever this stage has formatted.
                        case 81: return jdnilx.uuqnfg(0) != 0;
                        default: step = jdnilx.uuqnfg(480); break;
                    }
                }
            }
            // Forwards the reduced, possibly XORed seed. Each later stage applies its own modulus
            // on top, so the seed is narrowed again at every hop.
            return jdniew.kowqkr(seed, licenseKey, context, out message);
        }
    }
    internal static class jdniew
    {
        /// <summary>
        /// Second stage, with the same two-loop layout as rsgcdx. Its starting states come from
        /// LicensingException.kfUBLFPaRFGw and jdniil.romidx as well as jdnilx, and its key and
        /// moduli use other lookup indexes.
        /// </summary>
        internal static bool kowqkr(ulong seed, string licenseKey, jdnijy context, out string message)
        {
            message = null;
            var hash = 0;
            var route = 0;
            // The result is always below this modulus. When the incoming seed was not XORed, it is
            // also below the previous stage's modulus.
            seed %= (ulong)jdnilx.uuqnfg(737);
            var state = LicensingException.kfUBLFPaRFGw(48);
            while (route == 0)
            {
                state ^= jdnilx.uuqnfg(1086);
                switch (state)
                {
                    // All case labels here are negative, so only a negative XOR result reaches an
                    // arm other than default.
                    case -78:
                        if (seed >= (ulong)jdnilx.uuqnfg(738))
                        { route = 3; break; }
                        state = -32;
                        break;
                    case -77:
                        if (seed % (ulong)jdnilx.uuqnfg(739) >= (ulong)jdnilx.uuqnfg(28))
                        { route = 2; break; }
                        // When the remainder is under the threshold, the next state comes from
                        // jdniil.romidx instead of a literal.
                        state = jdniil.romidx(18);
                        break;
                    case -76: state = -25; break;
                    case -75: route = 1; break;
                    default: state = LicensingException.kfUBLFPaRFGw(48); break;
                }
            }
            if (route != 3)
            {
                // The XOR uses a lookup index of its own, so the seed that route 1 forwards
                // differs from the one rsgcdx would produce.
                if (route == 1)
                    seed ^= (ulong)jdnilx.uuqnfg(740);
                var remainder = seed % (ulong)jdnilx.uuqnfg(741);
                var step = jdnilx.uuqnfg(40);
                while (route != 3)
                {
                    step ^= jdnilx.uuqnfg(1087);
                    switch (step)
                    {
                        case 85: message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1)); step = 14; break;
                        case 86: message = string.Format(jdnilw.uuqnfd(9501), seed); step = 1; break;
                        case 87: step = 3; break;
                        case 88:
                            // Passing the length test sets route 3, which leaves the loop and runs
                            // the forwarding call. Otherwise the step moves on and the loop keeps
                            // going.
                            if (string.Concat(hash.ToString(), jdnilw.uuqnfd(9474)).ToArray().Count() >= jdnilx.uuqnfg(6))
                            { route = 3; break; }
                            step = 2;
                            break;
                        case 89: hash = remainder.ToString(jdnilw.uuqnfd(9477)).GetHashCode(); step = jdnilx.uuqnfg(20); break;
                        // Early return with the same lookup-0 bool as the first stage.
                        case 90: return jdnilx.uuqnfg(0) != 0;
                        default: step = jdnilx.uuqnfg(40); break;
                    }
                }
            }
            return jdniex.mfxafc(seed, licenseKey, context, out message);
        }
    }
    internal static class jdniex
    {
        /// <summary>
        /// Third stage. WorkBook.kcnbhf from IronXL supplies some state values here next to
        /// jdniil.romidx, so changing those lookups changes which arms of this loop run.
        /// </summary>
        internal static bool mfxafc(ulong seed, string licenseKey, jdnijy context, out string message)
        {
            message = null;
            var hash = 0;
            var route = 0;
            seed %= (ulong)jdnilx.uuqnfg(742);
            var state = jdniil.romidx(28);
            while (route == 0)
            {
                state ^= jdnilx.uuqnfg(47);
                switch (state)
                {
                    case -76:
                        if (seed >= (ulong)jdnilx.uuqnfg(743))
                        { route = 3; break; }
                        // Under the bound, the next state comes from WorkBook.kcnbhf, which is
                        // also where the second loop's step starts.
                        state = WorkBook.kcnbhf(35);
                        break;
                    case -75: state = -2; break;
                    case -74:
                        if (seed % (ulong)jdnilx.uuqnfg(744) >= (ulong)jdnilx.uuqnfg(8))
                        { route = 2; break; }
                        state = -4;
                        break;
                    case -73: route = 1; break;
                    default: state = jdniil.romidx(28); break;
                }
            }
            if (route != 3)
            {
                if (route == 1)
                    seed ^= (ulong)jdnilx.uuqnfg(745);
                // remainder uses lookup index 480, which rsgcdx uses as a start and fallback
                // state. Here it acts as a modulus.
                var remainder = seed % (ulong)jdnilx.uuqnfg(480);
                var step = WorkBook.kcnbhf(35);
                while (route != 3)
                {
                    step ^= jdnilx.uuqnfg(505);
                    switch (step)
                    {
                        case -81: message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1)); step = -7; break;
                        // The next step comes from WorkBook.kcnbhf instead of a literal, so the
                        // length test is reached only if that value XORed with the key matches its
                        // arm.
                        case -80: hash = remainder.ToString(jdnilw.uuqnfd(9520)).GetHashCode(); step = WorkBook.kcnbhf(33); break;
                        case -79: step = -4; break;
                        case -78: message = string.Format(jdnilw.uuqnfd(9513), seed); step = -30; break;
                        case -77:
                            if (string.Concat(hash.ToString(), jdnilw.uuqnfd(9692)).ToArray().Count() >= jdnilx.uuqnfg(6))
                            { route = 3; break; }
                            step = -1;
                            break;
                        case -76: return jdnilx.uuqnfg(0) != 0;
                        default: step = WorkBook.kcnbhf(35); break;
                    }
                }
            }
            return jdniey.uxgord(seed, licenseKey, context, out message);
        }
    }
    internal static class jdniey
    {
        /// <summary>
        /// Fourth stage. jdnhxo.svgxts starts the first loop and LicensingException.kfUBLFPaRFGw
        /// starts the second. The threshold test uses the same lookup index, 4, as rsgcdx.
        /// </summary>
        internal static bool uxgord(ulong seed, string licenseKey, jdnijy context, out string message)
        {
            message = null;
            var hash = 0;
            var route = 0;
            seed %= (ulong)jdnilx.uuqnfg(746);
            var state = jdnhxo.svgxts(55);
            while (route == 0)
            {
                state ^= jdnilx.uuqnfg(1010);
                switch (state)
                {
                    case -73: state = jdnhxo.svgxts(44); break;
                    case -72:
                        // This remainder modulus uses lookup 490 from outside the 7xx run of
                        // indexes that this stage takes for its bound and XOR.
                        if (seed % (ulong)jdnilx.uuqnfg(490) >= (ulong)jdnilx.uuqnfg(4))
                        { route = 2; break; }
                        state = -22;
                        break;
                    case -71:
                        if (seed >= (ulong)jdnilx.uuqnfg(747))
                        { route = 3; break; }
                        state = -24;
                        break;
                    case -70: route = 1; break;
                    default: state = jdnhxo.svgxts(55); break;
                }
            }
            if (route != 3)
            {
                if (route == 1)
                    seed ^= (ulong)jdnilx.uuqnfg(748);
                var remainder = seed % (ulong)jdnilx.uuqnfg(504);
                var step = LicensingException.kfUBLFPaRFGw(42);
                while (route != 3)
                {
                    step ^= jdnilx.uuqnfg(1087);
                    switch (step)
                    {
                        case -83: hash = remainder.ToString(jdnilw.uuqnfd(10023)).GetHashCode(); step = -28; break;
                        case -82: step = -6; break;
                        case -81: message = string.Format(jdnilw.uuqnfd(10021), seed); step = -27; break;
                        case -80:
                            if (string.Concat(hash.ToString(), jdnilw.uuqnfd(10186)).ToArray().Count() >= jdnilx.uuqnfg(6))
                            { route = 3; break; }
                            // A failed length test sends the step to a jdniil.romidx value, which
                            // the next XOR maps back into this switch or to the default reset.
                            step = jdniil.romidx(29);
                            break;
                        case -79: message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1)); step = -26; break;
                        case -78: return jdnilx.uuqnfg(0) != 0;
                        default: step = LicensingException.kfUBLFPaRFGw(42); break;
                    }
                }
            }
            return jdniez.gttrwy(seed, licenseKey, context, out message);
        }
    }
    internal static class jdniez
    {
        /// <summary>
        /// Fifth stage. The first loop's start, key and threshold all come from jdnilx, and the
        /// second loop starts from WorkBook.kcnbhf(35), the same start mfxafc uses but with a
        /// different key.
        /// </summary>
        internal static bool gttrwy(ulong seed, string licenseKey, jdnijy context, out string message)
        {
            message = null;
            var hash = 0;
            var route = 0;
            seed %= (ulong)jdnilx.uuqnfg(749);
            var state = jdnilx.uuqnfg(480);
            while (route == 0)
            {
                state ^= jdnilx.uuqnfg(47);
                switch (state)
                {
                    case 84:
                        // The threshold uses lookup 46 instead of the small indexes that earlier
                        // stages use for this test.
                        if (seed % (ulong)jdnilx.uuqnfg(751) >= (ulong)jdnilx.uuqnfg(46))
                        { route = 2; break; }
                        state = jdnilx.uuqnfg(1061);
                        break;
                    case 85: state = 30; break;
                    case 86:
                        if (seed >= (ulong)jdnilx.uuqnfg(750))
                        { route = 3; break; }
                        state = 31;
                        break;
                    case 87: route = 1; break;
                    default: state = jdnilx.uuqnfg(480); break;
                }
            }
            if (route != 3)
            {
                if (route == 1)
                    seed ^= (ulong)jdnilx.uuqnfg(752);
                var remainder = seed % (ulong)jdnilx.uuqnfg(753);
                var step = WorkBook.kcnbhf(35);
                while (route != 3)
                {
                    step ^= jdnilx.uuqnfg(549);
                    switch (step)
                    {
                        case -76: hash = remainder.ToString(jdnilw.uuqnfd(10219)).GetHashCode(); step = WorkBook.kcnbhf(33); break;
                        case -75: step = -4; break;
                        case -74: message = string.Format(jdnilw.uuqnfd(10217), seed); step = -15; break;
                        case -73:
                            if (string.Concat(hash.ToString(), jdnilw.uuqnfd(10137)).ToArray().Count() >= jdnilx.uuqnfg(6))
                            { route = 3; break; }
                            step = -1;
                            break;
                        case -72: message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1)); step = -16; break;
                        case -71: return jdnilx.uuqnfg(0) != 0;
                        default: step = WorkBook.kcnbhf(35); break;
                    }
                }
            }
            return jdnifa.pplhae(seed, licenseKey, context, out message);
        }
    }
    internal static class jdnifa
    {
        /// <summary>
        /// Sixth stage. The first loop picks a route from the reduced seed. The second may format a
        /// message and hashes the remainder. A route-3 exit forwards to fgrrtw.
        /// </summary>
        internal static bool pplhae(ulong seed, string licenseKey, jdnijy context, out string message)
        {
            message = null;
            var hash = 0;
            var route = 0;
            seed %= (ulong)jdnilx.uuqnfg(754);
            // The first loop starts from lookup 7, which jdnifc uses as a threshold. Here it
            // serves as a state.
            var state = jdnilx.uuqnfg(7);
            while (route == 0)
            {
                state ^= jdnilx.uuqnfg(1010);
                switch (state)
                {
                    case 82: state = 2; break;
                    case 83:
                        if (seed % (ulong)jdnilx.uuqnfg(756) >= (ulong)jdnilx.uuqnfg(5))
                        { route = 2; break; }
                        state = 5;
                        break;
                    case 84:
                        if (seed >= (ulong)jdnilx.uuqnfg(755))
                        { route = 3; break; }
                        state = 3;
                        break;
                    case 85: route = 1; break;
                    default: state = jdnilx.uuqnfg(7); break;
                }
            }
            if (route != 3)
            {
                if (route == 1)
                    seed ^= (ulong)jdnilx.uuqnfg(757);
                var remainder = seed % (ulong)jdnilx.uuqnfg(758);
                // The second loop starts at lookup 486 and XORs with lookup 47, the key that
                // jdniex and jdniez use in their first loops.
                var step = jdnilx.uuqnfg(486);
                while (route != 3)
                {
                    step ^= jdnilx.uuqnfg(47);
                    switch (step)
                    {
                        case 84: message = string.Format(jdnilw.uuqnfd(10169), seed); step = 28; break;
                        case 85: hash = remainder.ToString(jdnilw.uuqnfd(10158)).GetHashCode(); step = jdnilx.uuqnfg(57); break;
                        case 86: step = 29; break;
                        case 87: message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1)); step = 18; break;
                        case 88:
                            if (string.Concat(hash.ToString(), jdnilw.uuqnfd(10156)).ToArray().Count() >= jdnilx.uuqnfg(6))
                            { route = 3; break; }
                            step = 31;
                            break;
                        case 89: return jdnilx.uuqnfg(0) != 0;
                        default: step = jdnilx.uuqnfg(486); break;
                    }
                }
            }
            return jdnifb.fgrrtw(seed, licenseKey, context, out message);
        }
    }
    internal static class jdnifb
    {
        /// <summary>
        /// Seventh stage. The second loop's step starts at lookup 0, the same index whose
        /// comparison with zero gives every stage's early return value.
        /// </summary>
        internal static bool fgrrtw(ulong seed, string licenseKey, jdnijy context, out string message)
        {
            message = null;
            var hash = 0;
            var route = 0;
            seed %= (ulong)jdnilx.uuqnfg(759);
            var state = jdniil.romidx(18);
            while (route == 0)
            {
                state ^= jdnilx.uuqnfg(1086);
                switch (state)
                {
                    case -77: state = -32; break;
                    case -76:
                        if (seed % (ulong)jdnilx.uuqnfg(761) >= (ulong)jdnilx.uuqnfg(6))
                        { route = 2; break; }
                        state = -27;
                        break;
                    case -75:
                        if (seed >= (ulong)jdnilx.uuqnfg(760))
                        { route = 3; break; }
                        // Under the bound, the next state comes from jdnhxo.svgxts.
                        state = jdnhxo.svgxts(44);
                        break;
                    case -74: route = 1; break;
                    default: state = jdniil.romidx(18); break;
                }
            }
            if (route != 3)
            {
                if (route == 1)
                    seed ^= (ulong)jdnilx.uuqnfg(762);
                // A small lookup index sets the remainder modulus here, so the hashed text can be
                // shorter than in stages that use larger indexes.
                var remainder = seed % (ulong)jdnilx.uuqnfg(60);
                var step = jdnilx.uuqnfg(0);
                while (route != 3)
                {
                    step ^= jdnilx.uuqnfg(1042);
                    switch (step)
                    {
                        case 82: hash = remainder.ToString(jdnilw.uuqnfd(9805)).GetHashCode(); step = 4; break;
                        case 83: message = string.Format(jdnilw.uuqnfd(9795), seed); step = 6; break;
                        case 84: message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1)); step = jdnilx.uuqnfg(8); break;
                        case 85: step = 7; break;
                        case 86:
                            if (string.Concat(hash.ToString(), jdnilw.uuqnfd(9842)).ToArray().Count() >= jdnilx.uuqnfg(6))
                            { route = 3; break; }
                            step = 1;
                            break;
                        case 87: return jdnilx.uuqnfg(0) != 0;
                        default: step = jdnilx.uuqnfg(0); break;
                    }
                }
            }
            return jdnifc.jndawc(seed, licenseKey, context, out message);
        }
    }
    internal static class jdnifc
    {
        /// <summary>
        /// Eighth stage. Its layout matches the others, and it is the only one where a failed bound
        /// test takes its next state from jdnijb.qkauum.
        /// </summary>
        internal static bool jndawc(ulong seed, string licenseKey, jdnijy context, out string message)
        {
            message = null;
            var hash = 0;
            var route = 0;
            seed %= (ulong)jdnilx.uuqnfg(763);
            var state = jdnhxo.svgxts(52);
            while (route == 0)
            {
                state ^= jdnilx.uuqnfg(1086);
                switch (state)
                {
                    case -73: state = -28; break;
                    case -72:
                        if (seed % (ulong)jdnilx.uuqnfg(765) >= (ulong)jdnilx.uuqnfg(7))
                        { route = 2; break; }
                        state = -23;
                        break;
                    case -71:
                        if (seed >= (ulong)jdnilx.uuqnfg(764))
                        { route = 3; break; }
                        state = jdnijb.qkauum(78);
                        break;
                    case -70: route = 1; break;
                    default: state = jdnhxo.svgxts(52); break;
                }
            }
            if (route != 3)
            {
                if (route == 1)
                    seed ^= (ulong)jdnilx.uuqnfg(766);
                // remainder is fixed here, and the hash arm reads it without changing it, however
                // many turns the loop takes.
                var remainder = seed % (ulong)jdnilx.uuqnfg(429);
                var step = jdnhxo.svgxts(50);
                while (route != 3)
                {
                    step ^= jdnilx.uuqnfg(1086);
                    switch (step)
                    {
                        case -76: message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1)); step = -22; break;
                        case -75: message = string.Format(jdnilw.uuqnfd(9747), seed); step = -25; break;
                        case -74: step = -27; break;
                        case -73: hash = remainder.ToString(jdnilw.uuqnfd(9728)).GetHashCode(); step = -21; break;
                        case -72:
                            if (string.Concat(hash.ToString(), jdnilw.uuqnfd(9734)).ToArray().Count() >= jdnilx.uuqnfg(6))
                            { route = 3; break; }
                            step = jdniil.romidx(18);
                            break;
                        case -71: return jdnilx.uuqnfg(0) != 0;
                        default: step = jdnhxo.svgxts(50); break;
                    }
                }
            }
            return jdnifd.usrmyj(seed, licenseKey, context, out message);
        }
    }
    internal static class jdnifd
    {
        /// <summary>
        /// Ninth stage. The first loop starts from jdnijb.qkauum(80) and XORs with lookup 959, the
        /// second-loop key from rsgcdx.
        /// </summary>
        internal static bool usrmyj(ulong seed, string licenseKey, jdnijy context, out string message)
        {
            message = null;
            var hash = 0;
            var route = 0;
            seed %= (ulong)jdnilx.uuqnfg(767);
            var state = jdnijb.qkauum(80);
            while (route == 0)
            {
                state ^= jdnilx.uuqnfg(959);
                switch (state)
                {
                    case -73: state = jdniil.romidx(18); break;
                    case -72:
                        // The remainder modulus uses lookup 305 and the threshold uses lookup 5,
                        // the same threshold index as pplhae.
                        if (seed % (ulong)jdnilx.uuqnfg(305) >= (ulong)jdnilx.uuqnfg(5))
                        { route = 2; break; }
                        state = -21;
                        break;
                    case -71:
                        if (seed >= (ulong)jdnilx.uuqnfg(768))
                        { route = 3; break; }
                        state = -23;
                        break;
                    case -70: route = 1; break;
                    default: state = jdnijb.qkauum(80); break;
                }
            }
            if (route != 3)
            {
                if (route == 1)
                    seed ^= (ulong)jdnilx.uuqnfg(769);
                var remainder = seed % (ulong)jdnilx.uuqnfg(310);
                var step = jdnilx.uuqnfg(0);
                while (route != 3)
                {
                    step ^= jdnilx.uuqnfg(1010);
                    switch (step)
                    {
                        case 80: hash = remainder.ToString(jdnilw.uuqnfd(9767)).GetHashCode(); step = 4; break;
                        case 81: step = 1; break;
                        case 82: message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1)); step = 5; break;
                        case 83: message = string.Format(jdnilw.uuqnfd(9765), seed); step = jdnilx.uuqnfg(5); break;
                        case 84:
                            if (string.Concat(hash.ToString(), jdnilw.uuqnfd(9930)).ToArray().Count() >= jdnilx.uuqnfg(6))
                            { route = 3; break; }
                            step = 3;
                            break;
                        case 85: return jdnilx.uuqnfg(0) != 0;
                        default: step = jdnilx.uuqnfg(0); break;
                    }
                }
            }
            // Forwards to krcswj, the last stage before chkimg.
            return jdnife.krcswj(seed, licenseKey, context, out message);
        }
    }
    internal static class jdnife
    {
        /// <summary>
        /// Tenth stage, the last that reduces the seed. Its output goes to chkimg, which adds the
        /// millisecond directly.
        /// </summary>
        internal static bool krcswj(ulong seed, string licenseKey, jdnijy context, out string message)
        {
            message = null;
            var hash = 0;
            var route = 0;
            seed %= (ulong)jdnilx.uuqnfg(770);
            var state = jdnhxo.svgxts(50);
            while (route == 0)
            {
                state ^= jdnilx.uuqnfg(544);
                switch (state)
                {
                    case -83: state = jdnhxo.svgxts(44); break;
                    case -82:
                        if (seed >= (ulong)jdnilx.uuqnfg(771))
                        { route = 3; break; }
                        state = -27;
                        break;
                    case -81:
                        if (seed % (ulong)jdnilx.uuqnfg(772) >= (ulong)jdnilx.uuqnfg(7))
                        { route = 2; break; }
                        state = -6;
                        break;
                    case -80: route = 1; break;
                    default: state = jdnhxo.svgxts(50); break;
                }
            }
            if (route != 3)
            {
                if (route == 1)
                    seed ^= (ulong)jdnilx.uuqnfg(773);
                var remainder = seed % (ulong)jdnilx.uuqnfg(67);
                var step = jdniil.romidx(29);
                while (route != 3)
                {
                    step ^= jdnilx.uuqnfg(1026);
                    switch (step)
                    {
                        case -74: message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1)); step = -9; break;
                        // The next step comes from LicensingException.kfUBLFPaRFGw, so the order
                        // of arms here also depends on that class.
                        case -73: hash = remainder.ToString(jdnilw.uuqnfd(9960)).GetHashCode(); step = LicensingException.kfUBLFPaRFGw(36); break;
                        case -72: step = -12; break;
                        case -71:
                            if (string.Concat(hash.ToString(), jdnilw.uuqnfd(9953)).ToArray().Count() >= jdnilx.uuqnfg(6))
                            { route = 3; break; }
                            step = -10;
                            break;
                        case -70: message = string.Format(jdnilw.uuqnfd(9886), seed); step = -6; break;
                        case -69: return jdnilx.uuqnfg(0) != 0;
                        default: step = jdniil.romidx(29); break;
                    }
                }
            }
            return jdniff.chkimg(seed, licenseKey, context, out message);
        }
    }
    internal static class jdniff
    {
        /// <summary>
        /// Static latch shared by every call in the process. It is assigned only while false, so
        /// once a comparison matches it stays true, and later calls skip the comparison and go
        /// straight to the branch loop. No lock guards it.
        /// </summary>
        internal static bool stampMatched;

        /// <summary>
        /// Last bool stage. It does not reduce the seed. It returns either from its own loop or
        /// from jdnihy.sigmqr, which gets the key and context but not the seed.
        /// </summary>
        internal static bool chkimg(ulong seed, string licenseKey, jdnijy context, out string message)
        {
            message = null;
            // Adds the current millisecond, 0 to 999, so the seed and the strings built from it
            // can change between calls with the same key.
            seed += (ulong)DateTime.Now.Millisecond;
            // combined is the seed's decimal text followed by a lookup format filled with the key
            // and the context's string form.
            var combined = string.Concat(seed.ToString(), string.Format(jdnilw.uuqnfd(9919), licenseKey, context));

            if (!stampMatched)
                stampMatched = combined == seed.ToString(jdnilw.uuqnfd(9892));
            if (stampMatched)
            {
                // branch and state form a nested loop. After its XOR, state picks an outer arm on
                // each turn, and the -74 arm runs a second switch on branch.
                var branch = jdniil.romidx(28);
                var state = WorkBook.kcnbhf(45);
                // Except for an exception, the only way out of this loop is the return in the
                // branch switch. Every other arm changes state or branch and loops again.
                while (true)
                {
                    state ^= jdnilx.uuqnfg(549);
                    var advance = false;
                    switch (state)
                    {
                        case -75: state = -4; break;
                        case -74:
                            switch (branch)
                            {
                                case -84: branch = -2; advance = true; break;
                                // The message is formatted from the context alone, not the key.
                                case -83: message = string.Format(jdnilw.uuqnfd(9562), context); branch = -4; advance = true; break;
                                case -82: message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1)); branch = -3; advance = true; break;
                                // Returns the bool made from lookup 1, where the earlier stages
                                // return from lookup 0.
                                case -81: return jdnilx.uuqnfg(1) != 0;
                                default: state = -2; break;
                            }
                            break;
                        case -73:
                            // Resets both variables to their starting values so the sequence
                            // begins again.
                            branch = jdniil.romidx(28);
                            state = WorkBook.kcnbhf(45);
                            break;
                        case -72: advance = true; break;
                        default: state = jdniil.romidx(28); break;
                    }
                    // An arm that sets advance steps branch by an XOR with lookup 1042 and sets
                    // state to jdniil.romidx(28). The next turn's outer XOR then picks an arm from
                    // that value.
                    if (advance)
                    {
                        branch ^= jdnilx.uuqnfg(1042);
                        state = jdniil.romidx(28);
                    }
                }
            }
            // Reached only while the latch is false.
            return jdnihy.sigmqr(licenseKey, context, out message);
        }
    }
    internal static class jdnifg
    {
        /// <summary>
        /// Entry to the void chain. It passes a fixed lookup seed instead of a caller's, so every
        /// call gives rtipqu the same starting value.
        /// </summary>
        public static void rcgytq(string licenseKey, jdnijy context)
        {
            var seed = (ulong)jdnilx.uuqnfg(774);
            jdnifh.rtipqu(seed, licenseKey, context);
        }
    }
    internal static class jdnifh
    {
        /// <summary>
        /// Same route-picking loop as the bool stages, but it returns nothing. The second loop only
        /// hashes and tests the remainder, with no message, and then either returns or forwards to
        /// gsbmaz.
        /// </summary>
        internal static void rtipqu(ulong seed, string licenseKey, jdnijy context)
        {
            var hash = 0;
            var route = 0;
            seed %= (ulong)jdnilx.uuqnfg(775);
            var state = jdniil.romidx(29);
            while (route == 0)
            {
                state ^= jdnilx.uuqnfg(544);
                switch (state)
                {
                    case -81: state = -27; break;
                    case -80:
                        if (seed % (ulong)jdnilx.uuqnfg(278) >= (ulong)jdnilx.uuqnfg(7))
                        { route = 2; break; }
                        state = -8;
                        break;
                    case -79:
                        if (seed >= (ulong)jdnilx.uuqnfg(776))
                        { route = 3; break; }
                        state = -6;
                        break;
                    case -78: route = 1; break;
                    default: state = jdniil.romidx(29); break;
                }
            }
            if (route != 3)
            {
                if (route == 1)
                    seed ^= (ulong)jdnilx.uuqnfg(777);
                var remainder = seed % (ulong)jdnilx.uuqnfg(778);
                var step = jdniil.romidx(29);
                while (route != 3)
                {
                    step ^= jdnilx.uuqnfg(386);
                    switch (step)
                    {
                        case -78:
                            // Uses + instead of string.Concat, which gives the same string and the
                            // same length test.
                            if ((hash.ToString() + jdnilw.uuqnfd(9542)).ToArray().Count() >= jdnilx.uuqnfg(6))
                            { route = 3; break; }
                            step = jdniid.rhbhtj(25);
                            break;
                        case -77: step = -4; break;
                        case -76: hash = remainder.ToString(jdnilw.uuqnfd(9598)).GetHashCode(); step = -3; break;
                        // Ends the void chain here without calling gsbmaz.
                        case -75: return;
                        default: step = jdniil.romidx(29); break;
                    }
                }
            }
            // Reached on route 3, either straight from the first loop or after the length test
            // passes.
            jdnifi.gsbmaz(seed, licenseKey, context);
        }
    }
    internal static class jdnifi
    {
        /// <summary>
        /// Second void stage, mirroring rtipqu with its own moduli and keys, and forwarding to
        /// jdnifj.spblue.
        /// </summary>
        internal static void gsbmaz(ulong seed, string licenseKey, jdnijy context)
        {
            var hash = 0;
            var route = 0;
            seed %= (ulong)jdnilx.uuqnfg(779);
            var state = jdniil.romidx(29);
            while (route == 0)
            {
                state ^= jdnilx.uuqnfg(47);
                switch (state)
                {
                    case -80:
                        if (seed >= (ulong)jdnilx.uuqnfg(780))
                        { route = 3; break; }
                        state = -6;
                        break;
                    case -79:
                        if (seed % (ulong)jdnilx.uuqnfg(781) >= (ulong)jdnilx.uuqnfg(4))
                        { route = 2; break; }
                        state = -8;
                        break;
                    case -78: state = -7; break;
                    case -77: route = 1; break;
                    default: state = jdniil.romidx(29); break;
                }
            }
            if (route != 3)
            {
                if (route == 1)
                    seed ^= (ulong)jdnilx.uuqnfg(138);
                var remainder = seed % (ulong)jdnilx.uuqnfg(619);
                var step = jdnilx.uuqnfg(486);
                while (route != 3)
                {
                    step ^= jdnilx.uuqnfg(1026);
                    switch (step)
                    {
                        case 82: hash = remainder.ToString(jdnilw.uuqnfd(9572)).GetHashCode(); step = 31; break;
                        case 83:
                            if ((hash.ToString() + jdnilw.uuqnfd(9498)).ToArray().Count() >= jdnilx.uuqnfg(6))
                            { route = 3; break; }
                            step = 25;
                            break;
                        // The next step is a lookup value, so which arm runs next depends on
                        // jdnilx.
                        case 84: step = jdnilx.uuqnfg(127); break;
                        case 85: return;
                        default: step = jdnilx.uuqnfg(486); break;
                    }
                }
            }
            // Forwards the seed as narrowed by this stage's modulus and any XOR.
            jdnifj.spblue(seed, licenseKey, context);
        }
    }
}
