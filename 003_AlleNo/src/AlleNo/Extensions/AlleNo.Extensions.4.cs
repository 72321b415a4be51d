/*
 * Chains static checks that each take a seed, a key string and an ffeunr value and pass them on to
 * the next class. Each stage first reduces the seed modulo a value from ffeupq.oktnyn. A first
 * switch loop, whose state is XOR-ed with a mask on every pass, then chooses one of three exits:
 * stop here, mix the seed, or forward at once. Unless it forwards at once, a second loop either
 * returns or hands the seed to the next stage. The bool stages ffeuiw, ffeuix, ffeuiy and ffeuiz
 * report through an out message, and ffeuiz also adds the current millisecond and keeps a static
 * flag. ffeuja.ypmgdo starts a separate void chain from a fixed seed that runs through ffeujb to
 * ffeujl and on to ffeujm.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Bool stage that hands off to ffeuix.nesvap. It keeps no fields, so everything passed onward
    /// travels in the arguments.
    /// </summary>
    internal static class ffeuiw
    {
        /// <summary>
        /// Returns either the bool made from ffeupq.oktnyn(0), when its second loop reaches the
        /// return case, or whatever ffeuix.nesvap returns once the seed has been reduced and
        /// possibly mixed. The key and kind arguments are not read here; they only travel down the
        /// chain.
        /// </summary>
        internal static bool qedepf(ulong seed, string key, ffeunr kind, out string message)
        {
            // An out parameter must be assigned before any return, so it starts null. Any text set
            // below is replaced if control reaches nesvap, which also assigns null first.
            message = null;
            // Starts at zero and changes only in the step that hashes the remainder. A length
            // check that runs before that step sees the one-character text "0".
            var hash = 0;
            // After this reduction the seed lies in 0 to M-1, where M is the modulus returned
            // here. Later comparisons against bounds of M or more can only come out false, and a
            // modulus of zero would throw DivideByZeroException.
            seed %= (ulong)ffeupq.oktnyn(765);
            // The state is XOR-ed with a fixed mask at the top of every pass. So the literals
            // stored in the cases are not the next labels themselves: the label matched next is
            // the stored value XOR the mask.
            var state = ffeupq.oktnyn(32);
            var leave = false;
            var mix = false;
            var forward = false;
            // Runs until a case sets leave. The exits differ only by flag: forward skips all local
            // work, mix asks for the seed to be XOR-ed, and neither means the plain reduced seed
            // is used.
            while (!leave)
            {
                state ^= ffeupq.oktnyn(39);
                switch (state)
                {
                    // Leaves with neither flag when the seed's remainder modulo one constant
                    // reaches a threshold. Otherwise it stores 10, which the mask turns into the
                    // next label.
                    case 123:
                        if (seed % (ulong)ffeupq.oktnyn(767) >= (ulong)ffeupq.oktnyn(7))
                            leave = true;
                        else
                            state = 10;
                        break;
                    // The only case in this loop that can set forward, which sends the reduced
                    // seed straight to nesvap without touching message or hash.
                    case 124:
                        if (seed >= (ulong)ffeupq.oktnyn(766))
                            leave = forward = true;
                        else
                            state = 15;
                        break;
                    // Pure transition: it stores a value from ffeupq.oktnyn and sets no flag, so
                    // it cannot end the loop.
                    case 125:
                        state = ffeupq.oktnyn(52);
                        break;
                    // Leaves and requests the XOR below; forward stays false, so the second loop
                    // runs.
                    case 126:
                        leave = mix = true;
                        break;
                    // Any state not listed restarts from the initial value, so an unmatched value
                    // sends the machine back to its start instead of ending it.
                    default:
                        state = ffeupq.oktnyn(32);
                        break;
                }
            }
            // Skipped entirely when the first loop set forward; the reduced seed then goes on
            // unchanged.
            if (!forward)
            {
                // XOR only flips bits, so the result can again be any ulong. It is not reduced
                // again here, but nesvap applies its own modulus first.
                if (mix)
                    seed ^= (ulong)ffeupq.oktnyn(768);
                // The remainder is taken from the possibly mixed seed and serves only as the
                // source of the hash below.
                var remainder = seed % (ulong)ffeupq.oktnyn(431);
                // Second state machine, with its own start value and mask. It ends either through
                // the return case or by setting forward, which falls through to the call into
                // nesvap.
                var step = ffeuoa.dpyrwh(110);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(517);
                    switch (step)
                    {
                        case -116:
                            step = -14;
                            break;
                        // Writes message from a format string with the current seed. The text
                        // lasts only if the loop then reaches the return case, because forwarding
                        // reassigns the out parameter.
                        case -115:
                            message = string.Format(ffeupp.oktnyk(26748), seed);
                            step = -15;
                            break;
                        case -114:
                            // hash + string builds the decimal text of hash followed by the
                            // fetched string, and Count gives its length. For hash -123456 that is
                            // seven characters plus the length of the second string. Reaching the
                            // threshold sets forward and ends the loop.
                            if (Enumerable.Count(Enumerable.ToArray(hash + ffeupp.oktnyk(28561))) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = IronXL.Options.LoadingOptions.aukgyo(67);
                            break;
                        case -113:
                            message.Substring(ffeupq.oktnyn(0), message.Length - ffeupq.oktnyn(1));
                            step = -17;
                            break;
                        case -112:
                            // The remainder is formatted with a format string, then hashed. String
                            // hash codes are randomized per process on .NET Core and later, so
                            // this value can differ between runs.
                            hash = remainder.ToString(ffeupp.oktnyk(28569)).GetHashCode();
                            step = -16;
                            break;
                        case -111:
                            // Early exit that returns the bool from comparing ffeupq.oktnyn(0)
                            // with zero. It leaves message as the loop set it, which may still be
                            // null.
                            return ffeupq.oktnyn(0) != 0;
                        default:
                            step = ffeuoa.dpyrwh(110);
                            break;
                    }
                }
            }
            // Reached only with forward set, from either loop. The reduced and possibly mixed seed
            // goes on with the untouched key and kind, and nesvap's result becomes this method's
            // result.
            return ffeuix.nesvap(seed, key, kind, out message);
        }
    }
}
namespace AlleNo.Extensions
{
    /// <summary>
    /// Next bool stage after qedepf, with the same two-loop shape but its own moduli, masks and
    /// start values. Its first state comes from ffeupc.nbaebc.
    /// </summary>
    internal static class ffeuix
    {
        /// <summary>
        /// Reduces whatever seed arrives with its own modulus, then either returns locally or
        /// passes the seed to ffeuiy.rcjvnf. The range entering rcjvnf is bounded by this modulus
        /// unless the mix XOR widens it again.
        /// </summary>
        internal static bool nesvap(ulong seed, string key, ffeunr kind, out string message)
        {
            message = null;
            var hash = 0;
            // After this reduction the seed passed onward keeps no trace of bits above this
            // modulus, except what the optional XOR adds back.
            seed %= (ulong)ffeupq.oktnyn(769);
            var state = ffeupc.nbaebc(96);
            var leave = false;
            var mix = false;
            var forward = false;
            while (!leave)
            {
                state ^= ffeupq.oktnyn(704);
                switch (state)
                {
                    // Only swaps in a value from LoadingOptions.aukgyo and sets no flag, so it
                    // cannot end the loop by itself.
                    case -117:
                        state = IronXL.Options.LoadingOptions.aukgyo(67);
                        break;
                    case -116:
                        // Leaves with no flag when the remainder check passes; otherwise it stores
                        // -10, to be combined with the mask on the next pass.
                        if (seed % (ulong)ffeupq.oktnyn(307) >= (ulong)ffeupq.oktnyn(5))
                            leave = true;
                        else
                            state = -10;
                        break;
                    case -115:
                        // Forward exit. The bound is compared with the already reduced seed, so it
                        // can be true only if the bound is below the modulus applied at the top of
                        // this method.
                        if (seed >= (ulong)ffeupq.oktnyn(770))
                            leave = forward = true;
                        else
                            state = -12;
                        break;
                    case -114:
                        // Mix exit: the XOR below is applied to the reduced seed before the
                        // remainder is taken.
                        leave = mix = true;
                        break;
                    default:
                        // Unknown states return to the start value from ffeupc.nbaebc.
                        state = ffeupc.nbaebc(96);
                        break;
                }
            }
            if (!forward)
            {
                if (mix)
                    seed ^= (ulong)ffeupq.oktnyn(771);
                // Only the hash uses this remainder; the seed itself is what travels on.
                var remainder = seed % (ulong)ffeupq.oktnyn(312);
                // Starts from ffeupq.oktnyn(4) and XORs with ffeupq.oktnyn(1091) on each pass.
                // Case 126 is a pass-through that only loads 7.
                var step = ffeupq.oktnyn(4);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(1091);
                    switch (step)
                    {
                        case 124:
                            // The seed goes forward only if the hash text plus a fetched string,
                            // counted char by char, reaches ffeupq.oktnyn(6). Otherwise 249 is
                            // stored and run through the mask.
                            if (Enumerable.Count(Enumerable.ToArray(hash + ffeupp.oktnyk(28550))) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = 249;
                            break;
                        case 125:
                            message.Substring(ffeupq.oktnyn(0), message.Length - ffeupq.oktnyn(1));
                            step = 248;
                            break;
                        case 126:
                            step = 7;
                            break;
                        case 127:
                            // This is the only step that changes hash, so the outcome of the
                            // length test depends on whether it ran first.
                            hash = remainder.ToString(ffeupp.oktnyk(28558)).GetHashCode();
                            step = 5;
                            break;
                        case 128:
                            // Records the seed in message through a format string. Here the next
                            // step comes from ffeupq.oktnyn(7) rather than a literal.
                            message = string.Format(ffeupp.oktnyk(28556), seed);
                            step = ffeupq.oktnyn(7);
                            break;
                        case 129:
                            // Local exit returning a bool from ffeupq.oktnyn(0); the call to
                            // rcjvnf below is then skipped.
                            return ffeupq.oktnyn(0) != 0;
                        default:
                            step = ffeupq.oktnyn(4);
                            break;
                    }
                }
            }
            // Delegates only once forward is true, and returns rcjvnf's result unchanged.
            return ffeuiy.rcjvnf(seed, key, kind, out message);
        }
    }
}
namespace AlleNo.Extensions
{
    /// <summary>
    /// Bool stage of the same pattern. Its forward path ends in ffeuiz.cknirz, where the current
    /// time enters the seed.
    /// </summary>
    internal static class ffeuiy
    {
        /// <summary>
        /// Reduces the seed with ffeupq.oktnyn(772), picks an exit in the first loop, and then
        /// either returns a bool locally or forwards. Message text set here is lost on forwarding,
        /// because cknirz assigns null first.
        /// </summary>
        internal static bool rcjvnf(ulong seed, string key, ffeunr kind, out string message)
        {
            message = null;
            var hash = 0;
            seed %= (ulong)ffeupq.oktnyn(772);
            // Both loops restart from their start values in their default branches, so a value no
            // case matches sends the machine back to its beginning.
            var state = ffeupq.oktnyn(7);
            var leave = false;
            var mix = false;
            var forward = false;
            while (!leave)
            {
                state ^= ffeupq.oktnyn(1090);
                switch (state)
                {
                    case 119:
                        // When the remainder check fails, 6 is stored and mixed with the mask on
                        // the next pass.
                        if (seed % (ulong)ffeupq.oktnyn(774) >= (ulong)ffeupq.oktnyn(7))
                            leave = true;
                        else
                            state = 6;
                        break;
                    case 120:
                        // The only forward exit here; it sends the seed on without mixing or
                        // hashing.
                        if (seed >= (ulong)ffeupq.oktnyn(773))
                            leave = forward = true;
                        else
                            state = 11;
                        break;
                    case 121:
                        // Transition only; the new state comes from ffeupq.oktnyn(8).
                        state = ffeupq.oktnyn(8);
                        break;
                    case 122:
                        // Mix exit; the seed is then XOR-ed with ffeupq.oktnyn(775).
                        leave = mix = true;
                        break;
                    default:
                        state = ffeupq.oktnyn(7);
                        break;
                }
            }
            if (!forward)
            {
                if (mix)
                    seed ^= (ulong)ffeupq.oktnyn(775);
                // Remainder modulo ffeupq.oktnyn(69), used only to make the hash.
                var remainder = seed % (ulong)ffeupq.oktnyn(69);
                // Starts from LoadingOptions.aukgyo(67) and reuses mask ffeupq.oktnyn(517), the
                // same mask as qedepf's second loop.
                var step = IronXL.Options.LoadingOptions.aukgyo(67);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(517);
                    switch (step)
                    {
                        case -119:
                            message.Substring(ffeupq.oktnyn(0), message.Length - ffeupq.oktnyn(1));
                            step = -16;
                            break;
                        case -118:
                            // Formats the seed into message; the text stays only if the return
                            // case is reached later.
                            message = string.Format(ffeupp.oktnyk(28586), seed);
                            step = -9;
                            break;
                        case -117:
                            // Passing this length test sets forward, so the loop ends without
                            // returning and control goes on to cknirz.
                            if (Enumerable.Count(Enumerable.ToArray(hash + ffeupp.oktnyk(28639))) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = -12;
                            break;
                        case -116:
                            // Pass-through step that only loads -14.
                            step = -14;
                            break;
                        case -115:
                            hash = remainder.ToString(ffeupp.oktnyk(28617)).GetHashCode();
                            step = -11;
                            break;
                        case -114:
                            // Local return with a bool from ffeupq.oktnyn(0).
                            return ffeupq.oktnyn(0) != 0;
                        default:
                            step = IronXL.Options.LoadingOptions.aukgyo(67);
                            break;
                    }
                }
            }
            // The seed passed to cknirz is reduced and possibly mixed; cknirz then adds the
            // current millisecond to it.
            return ffeuiz.cknirz(seed, key, kind, out message);
        }
    }
}
namespace AlleNo.Extensions
{
    /// <summary>
    /// Bool stage that, unlike the others, keeps state across calls in a static flag and does not
    /// pass the seed on.
    /// </summary>
    internal static class ffeuiz
    {
        /// <summary>
        /// Process-wide flag. Nothing in this class sets it back to false, so once one call sets
        /// it, every later call takes the local loop instead of ffeuls.qjbqpo.
        /// </summary>
        internal static bool
        kbhlwi;
        /// <summary>
        /// Returns a bool from ffeupq.oktnyn(1) when the flag is set and the inner machine reaches
        /// its return case. Otherwise it returns the result of ffeuls.qjbqpo(key, kind, out
        /// message). The seed is used only to decide the flag.
        /// </summary>
        internal static bool cknirz(ulong seed, string key, ffeunr kind, out string message)
        {
            message = null;
            // Adds DateTime.Now.Millisecond, a value from 0 to 999, so the same incoming seed can
            // give different values on different calls. In the default unchecked context, a seed
            // near ulong.MaxValue wraps around.
            seed +=
            (ulong)DateTime
                .Now.Millisecond;
            // The combined text is the seed's decimal digits followed by key and kind formatted
            // through a string from ffeupp.oktnyk. For seed 1500 it starts with "1500".
            var combined = seed.ToString() + string.Format(ffeupp.oktnyk(28662), key, kind);
            // Compared only while the flag is false, so a true result is latched for later calls.
            if (!kbhlwi)
                kbhlwi = combined == seed.ToString(ffeupp.oktnyk(28644));
            if (kbhlwi)
            {
                // check drives the inner switch and is XOR-ed with ffeupq.oktnyn(1091) after each
                // handled inner case. state drives the outer switch with mask ffeupq.oktnyn(1096).
                var check = ffeubq.cmdtyh(71);
                // Outer state starts at 253, and it is XOR-ed before the first match, so the first
                // label tested is 253 XOR the mask.
                var state = 253;
                while (true)
                {
                    state ^= ffeupq.oktnyn(1096);
                    switch (state)
                    {
                        case 125:
                            // Resets check to its start value and state to 253, restarting both
                            // machines.
                            check = ffeubq.cmdtyh(71);
                            state = 253;
                            break;
                        case 126:
                            state = 3;
                            break;
                        case 127:
                            // The only outer case that inspects check. Each handled inner case
                            // changes message or check, then falls to the shared XOR and next
                            // state below.
                            switch (check)
                            {
                                case -127:
                                    // Puts the kind into message through a format string; the text
                                    // stays only if the inner return case is reached later.
                                    message = string.Format(ffeupp.oktnyk(28650), kind);
                                    check = ffeubq.cmdtyh(76);
                                    break;
                                case -126:
                                    message.Substring(ffeupq.oktnyn(0), message.Length - ffeupq.oktnyn(1));
                                    check = -3;
                                    break;
                                case -125:
                                    check = -6;
                                    break;
                                case -124:
                                    // Only exit of this loop: it returns a bool from
                                    // ffeupq.oktnyn(1).
                                    return ffeupq.oktnyn(1) != 0;
                                default:
                                    // An unmatched check is not XOR-ed: continue skips the shared
                                    // step and sets the outer state from ffeupq.oktnyn(0) instead.
                                    state = ffeupq.oktnyn(0);
                                    continue;
                            }
                            // Applied after each handled inner case, so the value just stored in
                            // check is turned into the next inner label.
                            check ^= ffeupq.oktnyn(1091);
                            state = ffeupq.oktnyn(5);
                            break;
                        case 128:
                            // Lets the outer machine advance check without any inner case running,
                            // using the same mask and next state as the inner path.
                            check ^= ffeupq.oktnyn(1091);
                            state = ffeupq.oktnyn(5);
                            break;
                        default:
                            // Unlisted outer states go to ffeupq.oktnyn(5), the same next state
                            // that the inner path and case 128 use.
                            state = ffeupq.oktnyn(5);
                            break;
                    }
                }
            }
            // Taken only while the flag stays false. The seed, with the added millisecond, is not
            // passed on.
            return ffeuls.qjbqpo(key, kind, out message);
        }
    }
}
namespace AlleNo.Extensions
{
    /// <summary>
    /// Entry class of the void chain; it holds no state.
    /// </summary>
    internal static class ffeuja
    {
        /// <summary>
        /// Starts the chain with a fixed seed from ffeupq.oktnyn(776), so only key and kind come
        /// from the caller. Nothing is returned, so the chain's only effects are the side effects
        /// of later stages.
        /// </summary>
        public static void ypmgdo(string key,
        ffeunr kind)
        {
            var seed =
            (ulong)ffeupq.oktnyn(776);
            // mpgahf reduces this seed by its own modulus before any test.
            ffeujb.mpgahf(seed, key, kind);
        }
    }
    /// <summary>
    /// First void stage. Like the bool stages it has two loops, but it has no message and ends
    /// either by returning or by calling the next class.
    /// </summary>
    internal static class ffeujb
    {
        /// <summary>
        /// Reduces the seed, picks an exit, optionally XORs and hashes, and then calls
        /// ffeujc.byyiiy unless a return case is reached first.
        /// </summary>
        internal static void mpgahf(ulong seed,
        string key,
        ffeunr kind)
        {
            var hash = 0;
            seed %= (ulong)ffeupq.oktnyn(777);
            var state = ffeupc.nbaebc(103);
            var leave = false;
            var mix = false;
            var forward = false;
            while (!leave)
            {
                state ^= ffeupq.oktnyn(837);
                switch (state)
                {
                    case -118:
                        // Transition that only loads -4.
                        state = -4;
                        break;
                    case -117:
                        // Forward exit: it skips the XOR and the hash and calls byyiiy with the
                        // plain reduced seed.
                        if (seed >= (ulong)ffeupq.oktnyn(778))
                            leave = forward = true;
                        else
                            state = -6;
                        break;
                    case -116:
                        // Passing the remainder check ends the loop with no flags; failing loads a
                        // value from ffeubq.cmdtyh(76).
                        if (seed % (ulong)ffeupq.oktnyn(280) >= (ulong)ffeupq.oktnyn(7))
                            leave = true;
                        else
                            state = ffeubq.cmdtyh(76);
                        break;
                    case -115:
                        // Mix exit; the seed is then XOR-ed with ffeupq.oktnyn(779).
                        leave = mix = true;
                        break;
                    default:
                        state = ffeupc.nbaebc(103);
                        break;
                }
            }
            if (!forward)
            {
                if (mix)
                    seed ^= (ulong)ffeupq.oktnyn(779);
                // Remainder modulo ffeupq.oktnyn(780), used only for hashing.
                var remainder = seed % (ulong)ffeupq.oktnyn(780);
                var step = ffeupq.oktnyn(58);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(837);
                    switch (step)
                    {
                        case 120:
                            // Length test on hash text plus a fetched string. While hash is still
                            // 0, the count is one plus that string's length.
                            if (Enumerable.Count(Enumerable.ToArray(hash + ffeupp.oktnyk(28447))) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = 13;
                            break;
                        case 121:
                            hash = remainder.ToString(ffeupp.oktnyk(28423)).GetHashCode();
                            step = 14;
                            break;
                        case 122:
                            // Pass-through step that loads ffeupq.oktnyn(25).
                            step = ffeupq.oktnyn(25);
                            break;
                        case 123:
                            // Returning here ends the whole void chain, so no later stage runs.
                            return;
                        default:
                            step = ffeupq.oktnyn(58);
                            break;
                    }
                }
            }
            // Reached only after forward was set in one of the two loops.
            ffeujc.byyiiy(seed,
            key,
            kind);
        }
    }
}
namespace AlleNo.Extensions
{
    /// <summary>
    /// Void stage called from ffeujb that forwards to ffeujd.madwht.
    /// </summary>
    internal static class ffeujc
    {
        /// <summary>
        /// Same two-loop pattern. Here the mix XOR uses ffeupq.oktnyn(140) and the remainder
        /// ffeupq.oktnyn(621).
        /// </summary>
        internal static void byyiiy(ulong seed,
        string key,
        ffeunr kind)
        {
            var hash = 0;
            seed %= (ulong)ffeupq.oktnyn(781);
            // The first machine starts from ffeupq.oktnyn(25) with mask ffeupq.oktnyn(837); the
            // second starts from ffeupq.oktnyn(6) with mask ffeupq.oktnyn(1096).
            var state = ffeupq.oktnyn(25);
            var leave = false;
            var mix = false;
            var forward = false;
            while (!leave)
            {
                state ^= ffeupq.oktnyn(837);
                switch (state)
                {
                    case 122:
                        // Forward exit; a failed comparison stores a state from ffeupq.oktnyn(47)
                        // rather than a literal.
                        if (seed >= (ulong)ffeupq.oktnyn(782))
                            leave = forward = true;
                        else
                            state = ffeupq.oktnyn(47);
                        break;
                    case 123:
                        state = 13;
                        break;
                    case 124:
                        // The remainder check here uses modulus ffeupq.oktnyn(783) and threshold
                        // ffeupq.oktnyn(4).
                        if (seed % (ulong)ffeupq.oktnyn(783) >= (ulong)ffeupq.oktnyn(4))
                            leave = true;
                        else
                            state = 11;
                        break;
                    case 125:
                        leave = mix = true;
                        break;
                    default:
                        state = ffeupq.oktnyn(25);
                        break;
                }
            }
            if (!forward)
            {
                if (mix)
                    seed ^= (ulong)ffeupq.oktnyn(140);
                var remainder = seed % (ulong)ffeupq.oktnyn(621);
                var step = ffeupq.oktnyn(6);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(1096);
                    switch (step)
                    {
                        case 124:
                            step = 1;
                            break;
                        case 125:
                            // Passing sets forward and leads on to madwht; failing stores 2 for
                            // the next pass.
                            if (Enumerable.Count(Enumerable.ToArray(hash + ffeupp.oktnyk(28428))) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = 2;
                            break;
                        case 126:
                            // The hash is updated only here, from the formatted remainder.
                            hash = remainder.ToString(ffeupp.oktnyk(28469)).GetHashCode();
                            step = 0;
                            break;
                        case 127:
                            // Ends the void chain at this stage.
                            return;
                        default:
                            step = ffeupq.oktnyn(6);
                            break;
                    }
                }
            }
            // Passes the reduced, possibly mixed seed and the unchanged key and kind.
            ffeujd.madwht(seed,
            key,
            kind);
        }
    }
}
namespace AlleNo.Extensions
{
    /// <summary>
    /// Void stage that forwards to ffeuje.sjhrnk.
    /// </summary>
    internal static class ffeujd
    {
        /// <summary>
        /// Reduces the seed with ffeupq.oktnyn(784) and follows the shared exit, mix, hash and
        /// forward sequence.
        /// </summary>
        internal static void madwht(ulong seed,
        string key,
        ffeunr kind)
        {
            var hash = 0;
            seed %= (ulong)ffeupq.oktnyn(784);
            // First machine starts from LoadingOptions.aukgyo(67) with mask ffeupq.oktnyn(1091).
            var state = IronXL.Options.LoadingOptions.aukgyo(67);
            var leave = false;
            var mix = false;
            var forward = false;
            while (!leave)
            {
                state ^= ffeupq.oktnyn(1091);
                switch (state)
                {
                    case -118:
                        // Forward exit, with bound ffeupq.oktnyn(785).
                        if (seed >= (ulong)ffeupq.oktnyn(785))
                            leave = forward = true;
                        else
                            state = -11;
                        break;
                    case -117:
                        state = -14;
                        break;
                    case -116:
                        // A failed remainder check stores a state from ffeupc.nbaebc(94).
                        if (seed % (ulong)ffeupq.oktnyn(628) >= (ulong)ffeupq.oktnyn(7))
                            leave = true;
                        else
                            state = ffeupc.nbaebc(94);
                        break;
                    case -115:
                        leave = mix = true;
                        break;
                    default:
                        state = IronXL.Options.LoadingOptions.aukgyo(67);
                        break;
                }
            }
            if (!forward)
            {
                if (mix)
                    seed ^= (ulong)ffeupq.oktnyn(786);
                // Remainder modulo ffeupq.oktnyn(511), used only for the hash.
                var remainder = seed % (ulong)ffeupq.oktnyn(511);
                // Second machine starts from ffeubq.cmdtyh(70) with mask ffeupq.oktnyn(1021).
                var step = ffeubq.cmdtyh(70);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(1021);
                    switch (step)
                    {
                        case -120:
                            step = -3;
                            break;
                        case -119:
                            // Passing the length test sends the seed on; failing stores -2.
                            if (Enumerable.Count(Enumerable.ToArray(hash + ffeupp.oktnyk(28450))) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = -2;
                            break;
                        case -118:
                            hash = remainder.ToString(ffeupp.oktnyk(28459)).GetHashCode();
                            step = -4;
                            break;
                        case -117:
                            // Local return that stops the chain here.
                            return;
                        default:
                            step = ffeubq.cmdtyh(70);
                            break;
                    }
                }
            }
            // Called only with forward set.
            ffeuje.sjhrnk(seed,
            key,
            kind);
        }
    }
}
namespace AlleNo.Extensions
{
    /// <summary>
    /// Void stage that forwards to ffeujf.wamyaq.
    /// </summary>
    internal static class ffeuje
    {
        /// <summary>
        /// Reduces the seed with ffeupq.oktnyn(787), then decides with two masked loops whether to
        /// return or hand off.
        /// </summary>
        internal static void sjhrnk(ulong seed,
        string key,
        ffeunr kind)
        {
            var hash = 0;
            seed %= (ulong)ffeupq.oktnyn(787);
            var state = ffeupq.oktnyn(1);
            var leave = false;
            var mix = false;
            var forward = false;
            while (!leave)
            {
                state ^= ffeupq.oktnyn(517);
                switch (state)
                {
                    case 125:
                        // The remainder check uses threshold ffeupq.oktnyn(6); when it fails, 254
                        // is stored and mapped through the mask.
                        if (seed % (ulong)ffeupq.oktnyn(789) >= (ulong)ffeupq.oktnyn(6))
                            leave = true;
                        else
                            state = 254;
                        break;
                    case 126:
                        state = ffeupq.oktnyn(0);
                        break;
                    case 127:
                        // Forward exit, comparing against ffeupq.oktnyn(788).
                        if (seed >= (ulong)ffeupq.oktnyn(788))
                            leave = forward = true;
                        else
                            state = 3;
                        break;
                    case 128:
                        // Mix exit; the seed is then XOR-ed with ffeupq.oktnyn(790).
                        leave = mix = true;
                        break;
                    default:
                        state = ffeupq.oktnyn(1);
                        break;
                }
            }
            if (!forward)
            {
                if (mix)
                    seed ^= (ulong)ffeupq.oktnyn(790);
                // Remainder modulo ffeupq.oktnyn(228).
                var remainder = seed % (ulong)ffeupq.oktnyn(228);
                var step = ffeupq.oktnyn(328);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(1091);
                    switch (step)
                    {
                        case 127:
                            step = 6;
                            break;
                        case 128:
                            // Length test; 251 is stored when it fails.
                            if (Enumerable.Count(Enumerable.ToArray(hash + ffeupp.oktnyk(28503))) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = 251;
                            break;
                        case 129:
                            // After hashing, the next step comes from ffeupq.oktnyn(1094).
                            hash = remainder.ToString(ffeupp.oktnyk(28504)).GetHashCode();
                            step = ffeupq.oktnyn(1094);
                            break;
                        case 130:
                            // Return that ends the chain at this stage.
                            return;
                        default:
                            step = ffeupq.oktnyn(328);
                            break;
                    }
                }
            }
            // Hands the seed on to wamyaq.
            ffeujf.wamyaq(seed,
            key,
            kind);
        }
    }
}
namespace AlleNo.Extensions
{
    /// <summary>
    /// Void stage that forwards to ffeujg.untlag.
    /// </summary>
    internal static class ffeujf
    {
        /// <summary>
        /// Reduces the seed with ffeupq.oktnyn(791); both of its loops use mask
        /// ffeupq.oktnyn(1021).
        /// </summary>
        internal static void wamyaq(ulong seed,
        string key,
        ffeunr kind)
        {
            var hash = 0;
            seed %= (ulong)ffeupq.oktnyn(791);
            var state = ffeupq.oktnyn(5);
            var leave = false;
            var mix = false;
            var forward = false;
            while (!leave)
            {
                state ^= ffeupq.oktnyn(1021);
                switch (state)
                {
                    case 119:
                        // Forward exit against bound ffeupq.oktnyn(792).
                        if (seed >= (ulong)ffeupq.oktnyn(792))
                            leave = forward = true;
                        else
                            state = 12;
                        break;
                    case 120:
                        state = 13;
                        break;
                    case 121:
                        // The remainder check uses modulus ffeupq.oktnyn(793) and threshold
                        // ffeupq.oktnyn(52).
                        if (seed % (ulong)ffeupq.oktnyn(793) >= (ulong)ffeupq.oktnyn(52))
                            leave = true;
                        else
                            state = 15;
                        break;
                    case 122:
                        leave = mix = true;
                        break;
                    default:
                        state = ffeupq.oktnyn(5);
                        break;
                }
            }
            if (!forward)
            {
                if (mix)
                    seed ^= (ulong)ffeupq.oktnyn(794);
                // Remainder modulo ffeupq.oktnyn(691).
                var remainder = seed % (ulong)ffeupq.oktnyn(691);
                var step = ffeupc.nbaebc(103);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(1021);
                    switch (step)
                    {
                        case -122:
                            step = -13;
                            break;
                        case -121:
                            // Failing this length test stores -4 for the next pass.
                            if (Enumerable.Count(Enumerable.ToArray(hash + ffeupp.oktnyk(28485))) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = -4;
                            break;
                        case -120:
                            hash = remainder.ToString(ffeupp.oktnyk(28494)).GetHashCode();
                            // The next step after hashing comes from ffeubq.cmdtyh(75).
                            step = ffeubq.cmdtyh(75);
                            break;
                        case -119:
                            // Return that stops the chain.
                            return;
                        default:
                            step = ffeupc.nbaebc(103);
                            break;
                    }
                }
            }
            // Reached only when forward was set.
            ffeujg.untlag(seed,
            key,
            kind);
        }
    }
}
namespace AlleNo.Extensions
{
    /// <summary>
    /// Void stage that forwards to ffeujh.bpcsoe.
    /// </summary>
    internal static class ffeujg
    {
        /// <summary>
        /// Reduces the seed with ffeupq.oktnyn(795), XORs states with ffeupq.oktnyn(1016) in the
        /// first loop and ffeupq.oktnyn(1021) in the second.
        /// </summary>
        internal static void untlag(ulong seed,
        string key,
        ffeunr kind)
        {
            var hash = 0;
            seed %= (ulong)ffeupq.oktnyn(795);
            var state = ffeupq.oktnyn(32);
            var leave = false;
            var mix = false;
            var forward = false;
            while (!leave)
            {
                state ^= ffeupq.oktnyn(1016);
                switch (state)
                {
                    case 119:
                        // Forward exit against bound ffeupq.oktnyn(796).
                        if (seed >= (ulong)ffeupq.oktnyn(796))
                            leave = forward = true;
                        else
                            state = 6;
                        break;
                    case 120:
                        state = 7;
                        break;
                    case 121:
                        // The remainder check uses modulus ffeupq.oktnyn(191); failing stores
                        // ffeupq.oktnyn(8).
                        if (seed % (ulong)ffeupq.oktnyn(191) >= (ulong)ffeupq.oktnyn(7))
                            leave = true;
                        else
                            state = ffeupq.oktnyn(8);
                        break;
                    case 122:
                        leave = mix = true;
                        break;
                    default:
                        state = ffeupq.oktnyn(32);
                        break;
                }
            }
            if (!forward)
            {
                if (mix)
                    seed ^= (ulong)ffeupq.oktnyn(797);
                // Remainder modulo ffeupq.oktnyn(798).
                var remainder = seed % (ulong)ffeupq.oktnyn(798);
                var step = IronXL.Options.LoadingOptions.aukgyo(67);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(1021);
                    switch (step)
                    {
                        case -124:
                            step = -15;
                            break;
                        case -123:
                            // Failing this length test stores a value from ffeubq.cmdtyh(75).
                            if (Enumerable.Count(Enumerable.ToArray(hash + ffeupp.oktnyk(28539))) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = ffeubq.cmdtyh(75);
                            break;
                        case -122:
                            hash = remainder.ToString(ffeupp.oktnyk(28540)).GetHashCode();
                            step = -16;
                            break;
                        case -121:
                            // Return that ends the chain here.
                            return;
                        default:
                            step = IronXL.Options.LoadingOptions.aukgyo(67);
                            break;
                    }
                }
            }
            // Passes the seed on to bpcsoe.
            ffeujh.bpcsoe(seed,
            key,
            kind);
        }
    }
}
namespace AlleNo.Extensions
{
    /// <summary>
    /// Void stage that forwards to ffeuji.mudyoi.
    /// </summary>
    internal static class ffeujh
    {
        /// <summary>
        /// Reduces the seed with ffeupq.oktnyn(799); both of its machines start from
        /// ffeupc.nbaebc(103).
        /// </summary>
        internal static void bpcsoe(ulong seed,
        string key,
        ffeunr kind)
        {
            var hash = 0;
            seed %= (ulong)ffeupq.oktnyn(799);
            var state = ffeupc.nbaebc(103);
            var leave = false;
            var mix = false;
            var forward = false;
            while (!leave)
            {
                state ^= ffeupq.oktnyn(704);
                switch (state)
                {
                    case -123:
                        // Forward exit against bound ffeupq.oktnyn(800).
                        if (seed >= (ulong)ffeupq.oktnyn(800))
                            leave = forward = true;
                        else
                            state = -1;
                        break;
                    case -122:
                        // Transition to a value from LoadingOptions.aukgyo(69).
                        state = IronXL.Options.LoadingOptions.aukgyo(69);
                        break;
                    case -121:
                        // The remainder check uses modulus ffeupq.oktnyn(9) and threshold
                        // ffeupq.oktnyn(4).
                        if (seed % (ulong)ffeupq.oktnyn(9) >= (ulong)ffeupq.oktnyn(4))
                            leave = true;
                        else
                            state = -16;
                        break;
                    case -120:
                        leave = mix = true;
                        break;
                    default:
                        state = ffeupc.nbaebc(103);
                        break;
                }
            }
            if (!forward)
            {
                if (mix)
                    seed ^= (ulong)ffeupq.oktnyn(801);
                // Remainder modulo ffeupq.oktnyn(802).
                var remainder = seed % (ulong)ffeupq.oktnyn(802);
                var step = ffeupc.nbaebc(103);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(1012);
                    switch (step)
                    {
                        case -124:
                            // Length test; passing ends the loop and leads on to mudyoi.
                            if (Enumerable.Count(Enumerable.ToArray(hash + ffeupp.oktnyk(28521))) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = -4;
                            break;
                        case -123:
                            step = -2;
                            break;
                        case -122:
                            hash = remainder.ToString(ffeupp.oktnyk(28307)).GetHashCode();
                            step = -1;
                            break;
                        case -121:
                            // Local return that stops the chain.
                            return;
                        default:
                            step = ffeupc.nbaebc(103);
                            break;
                    }
                }
            }
            // Called only with forward set.
            ffeuji.mudyoi(seed,
            key,
            kind);
        }
    }
}
namespace AlleNo.Extensions
{
    /// <summary>
    /// Void stage that forwards to ffeujj.kvkhnb.
    /// </summary>
    internal static class ffeuji
    {
        /// <summary>
        /// Reduces the seed with ffeupq.oktnyn(803) and runs the same exit and step machines with
        /// masks ffeupq.oktnyn(517) and ffeupq.oktnyn(1091).
        /// </summary>
        internal static void mudyoi(ulong seed,
        string key,
        ffeunr kind)
        {
            var hash = 0;
            seed %= (ulong)ffeupq.oktnyn(803);
            var state = ffeupq.oktnyn(6);
            var leave = false;
            var mix = false;
            var forward = false;
            while (!leave)
            {
                state ^= ffeupq.oktnyn(517);
                switch (state)
                {
                    case 125:
                        // Forward exit against bound ffeupq.oktnyn(804).
                        if (seed >= (ulong)ffeupq.oktnyn(804))
                            leave = forward = true;
                        else
                            state = 0;
                        break;
                    case 126:
                        // The remainder check uses modulus ffeupq.oktnyn(345); failing stores 254.
                        if (seed % (ulong)ffeupq.oktnyn(345) >= (ulong)ffeupq.oktnyn(4))
                            leave = true;
                        else
                            state = 254;
                        break;
                    case 127:
                        state = ffeupq.oktnyn(1);
                        break;
                    case 128:
                        leave = mix = true;
                        break;
                    default:
                        state = ffeupq.oktnyn(6);
                        break;
                }
            }
            if (!forward)
            {
                if (mix)
                    seed ^= (ulong)ffeupq.oktnyn(805);
                // Remainder modulo ffeupq.oktnyn(806).
                var remainder = seed % (ulong)ffeupq.oktnyn(806);
                var step = ffeupq.oktnyn(8);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(1091);
                    switch (step)
                    {
                        case 122:
                            // Length test; failing stores 4.
                            if (Enumerable.Count(Enumerable.ToArray(hash + ffeupp.oktnyk(26669))) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = 4;
                            break;
                        case 123:
                            step = 2;
                            break;
                        case 124:
                            hash = remainder.ToString(ffeupp.oktnyk(26711)).GetHashCode();
                            step = 3;
                            break;
                        case 125:
                            // Return that ends the chain.
                            return;
                        default:
                            step = ffeupq.oktnyn(8);
                            break;
                    }
                }
            }
            // Passes the seed on to kvkhnb.
            ffeujj.kvkhnb(seed,
            key,
            kind);
        }
    }
}
namespace AlleNo.Extensions
{
    /// <summary>
    /// Void stage that forwards to ffeujk.ffujfq.
    /// </summary>
    internal static class ffeujj
    {
        /// <summary>
        /// Reduces the seed with ffeupq.oktnyn(807); its first machine starts from
        /// ffeubq.cmdtyh(70) and its second from ffeupq.oktnyn(17).
        /// </summary>
        internal static void kvkhnb(ulong seed,
        string key,
        ffeunr kind)
        {
            var hash = 0;
            seed %= (ulong)ffeupq.oktnyn(807);
            var state = ffeubq.cmdtyh(70);
            var leave = false;
            var mix = false;
            var forward = false;
            while (!leave)
            {
                state ^= ffeupq.oktnyn(704);
                switch (state)
                {
                    case -123:
                        state = -3;
                        break;
                    case -122:
                        // The remainder check uses modulus ffeupq.oktnyn(559) and threshold
                        // ffeupq.oktnyn(8).
                        if (seed % (ulong)ffeupq.oktnyn(559) >= (ulong)ffeupq.oktnyn(8))
                            leave = true;
                        else
                            state = -16;
                        break;
                    case -121:
                        // Forward exit; a failed comparison stores a value from
                        // LoadingOptions.aukgyo(69).
                        if (seed >= (ulong)ffeupq.oktnyn(808))
                            leave = forward = true;
                        else
                            state = IronXL.Options.LoadingOptions.aukgyo(69);
                        break;
                    case -120:
                        leave = mix = true;
                        break;
                    default:
                        state = ffeubq.cmdtyh(70);
                        break;
                }
            }
            if (!forward)
            {
                if (mix)
                    seed ^= (ulong)ffeupq.oktnyn(809);
                // Remainder modulo ffeupq.oktnyn(810).
                var remainder = seed % (ulong)ffeupq.oktnyn(810);
                var step = ffeupq.oktnyn(17);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(1090);
                    switch (step)
                    {
                        case 123:
                            // The hash changes only here; the step that follows stores 1.
                            hash = remainder.ToString(ffeupp.oktnyk(26701)).GetHashCode();
                            step = 1;
                            break;
                        case 124:
                            step = 0;
                            break;
                        case 125:
                            // Length test; passing lets the seed reach ffujfq.
                            if (Enumerable.Count(Enumerable.ToArray(hash + ffeupp.oktnyk(26739))) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = 2;
                            break;
                        case 126:
                            // Return that stops the chain.
                            return;
                        default:
                            step = ffeupq.oktnyn(17);
                            break;
                    }
                }
            }
            // Reached only with forward set.
            ffeujk.ffujfq(seed,
            key,
            kind);
        }
    }
}
namespace AlleNo.Extensions
{
    /// <summary>
    /// Void stage that forwards to ffeujl.neutbr.
    /// </summary>
    internal static class ffeujk
    {
        /// <summary>
        /// Reduces the seed with ffeupq.oktnyn(811), with mask ffeupq.oktnyn(1016) in the first
        /// loop and ffeupq.oktnyn(1090) in the second.
        /// </summary>
        internal static void ffujfq(ulong seed,
        string key,
        ffeunr kind)
        {
            var hash = 0;
            seed %= (ulong)ffeupq.oktnyn(811);
            var state = ffeupq.oktnyn(17);
            var leave = false;
            var mix = false;
            var forward = false;
            while (!leave)
            {
                state ^= ffeupq.oktnyn(1016);
                switch (state)
                {
                    case 119:
                        state = 8;
                        break;
                    case 120:
                        // Forward exit against bound ffeupq.oktnyn(623).
                        if (seed >= (ulong)ffeupq.oktnyn(623))
                            leave = forward = true;
                        else
                            state = 6;
                        break;
                    case 121:
                        // The remainder check uses modulus ffeupq.oktnyn(812) and threshold
                        // ffeupq.oktnyn(5).
                        if (seed % (ulong)ffeupq.oktnyn(812) >= (ulong)ffeupq.oktnyn(5))
                            leave = true;
                        else
                            state = ffeupq.oktnyn(8);
                        break;
                    case 122:
                        leave = mix = true;
                        break;
                    default:
                        state = ffeupq.oktnyn(17);
                        break;
                }
            }
            if (!forward)
            {
                if (mix)
                    seed ^= (ulong)ffeupq.oktnyn(813);
                // Remainder modulo ffeupq.oktnyn(814).
                var remainder = seed % (ulong)ffeupq.oktnyn(814);
                var step = ffeupq.oktnyn(1093);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(1090);
                    switch (step)
                    {
                        case 127:
                            // Length test; failing stores 254.
                            if (Enumerable.Count(Enumerable.ToArray(hash + ffeupp.oktnyk(26740))) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = 254;
                            break;
                        case 128:
                            step = 252;
                            break;
                        case 129:
                            hash = remainder.ToString(ffeupp.oktnyk(28563)).GetHashCode();
                            step = ffeupq.oktnyn(6);
                            break;
                        case 130:
                            // Return that ends the chain.
                            return;
                        default:
                            step = ffeupq.oktnyn(1093);
                            break;
                    }
                }
            }
            // Passes the seed on to neutbr.
            ffeujl.neutbr(seed,
            key,
            kind);
        }
    }
}
namespace AlleNo.Extensions
{
    /// <summary>
    /// Void stage that forwards to ffeujm.vxpfvh.
    /// </summary>
    internal static class ffeujl
    {
        /// <summary>
        /// Reduces the seed with ffeupq.oktnyn(815); its first machine starts from
        /// ffeupc.nbaebc(97) and its second from ffeupq.oktnyn(0).
        /// </summary>
        internal static void neutbr(ulong seed,
        string key,
        ffeunr kind)
        {
            var hash = 0;
            seed %= (ulong)ffeupq.oktnyn(815);
            var state = ffeupc.nbaebc(97);
            var leave = false;
            var mix = false;
            var forward = false;
            while (!leave)
            {
                state ^= ffeupq.oktnyn(1090);
                switch (state)
                {
                    case -125:
                        state = ffeubq.cmdtyh(70);
                        break;
                    case -124:
                        // The remainder check uses modulus ffeupq.oktnyn(31); failing stores -6.
                        if (seed % (ulong)ffeupq.oktnyn(31) >= (ulong)ffeupq.oktnyn(7))
                            leave = true;
                        else
                            state = -6;
                        break;
                    case -123:
                        // Forward exit against bound ffeupq.oktnyn(816).
                        if (seed >= (ulong)ffeupq.oktnyn(816))
                            leave = forward = true;
                        else
                            state = -8;
                        break;
                    case -122:
                        leave = mix = true;
                        break;
                    default:
                        state = ffeupc.nbaebc(97);
                        break;
                }
            }
            if (!forward)
            {
                if (mix)
                    seed ^= (ulong)ffeupq.oktnyn(817);
                // Remainder modulo ffeupq.oktnyn(818).
                var remainder = seed % (ulong)ffeupq.oktnyn(818);
                var step = ffeupq.oktnyn(0);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(1092);
                    switch (step)
                    {
                        case 117:
                            // Length test; failing stores a value from ffeupq.oktnyn(58).
                            if (Enumerable.Count(Enumerable.ToArray(hash + ffeupp.oktnyk(28575))) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = ffeupq.oktnyn(58);
                            break;
                        case 118:
                            step = 1;
                            break;
                        case 119:
                            hash = remainder.ToString(ffeupp.oktnyk(28544)).GetHashCode();
                            step = 2;
                            break;
                        case 120:
                            // Return that stops the chain before vxpfvh.
                            return;
                        default:
                            step = ffeupq.oktnyn(0);
                            break;
                    }
                }
            }
            // Hands the reduced, possibly mixed seed with key and kind to vxpfvh, the next stage
            // of the void chain.
            ffeujm.vxpfvh(seed,
            key,
            kind);
        }
    }
}
