/*
 * Two chains of static methods pass a seed, a string key and a jbqxis value from stage to stage.
 * The bool chain runs from jbqwzq.wqwijh through jbqwzr, jbqwzs and jbqwzt to jbqwzu.iirfkn, which
 * hands key and kind to jbqxgy.bgyrxx and returns that result and message. The void chain starts
 * at jbqwzv.pshoun with a seed from jbqxkp.btadoh(267) and runs through ten stages to
 * jbqxag.nguogb. Each stage reduces the seed by its own modulus and runs two switch loops whose
 * state moves by XOR with a jbqxkp.btadoh value. It then either forwards the reduced seed, with
 * key and kind unchanged, or returns early. The only state kept between calls is the static flag
 * povmpz in jbqwzu.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First stage of the bool chain. Each of its exits either returns what jbqwzr.xpwhnm returns
    /// or returns jbqxkp.btadoh(0) != 0.
    /// </summary>
    internal static class jbqwzq
    {

        /// <summary>
        /// Gets its result from two loops in a row. The first ends by setting ready, or by
        /// forwarding at once. The second ends only by forwarding or by returning a bool of its
        /// own.
        /// </summary>
        internal static bool wqwijh(ulong seed, string key, jbqxis kind, out string message)
        {
            // An out parameter must be definitely assigned before any return, so it is cleared
            // first. An early forward replaces it with the next stage's message.
            message = null;
            // Starts at zero. If the length check runs before the hash is computed, the digits it
            // sees are "0", a single character.
            int hashValue = default;
            // Bounds the seed to 0 up to the divisor minus one, e.g. 1234 % 100 = 34. A zero
            // divisor throws DivideByZeroException. Every later test and every forward uses this
            // reduced value, not the caller's seed.
            seed %= (ulong)jbqxkp.btadoh(248);
            // Starting state. The default case restores this value, so an unmatched state restarts
            // the cycle from here.
            int state = jbqxkp.btadoh(7);
            bool scramble = false;
            bool ready = false;
            // Each pass XORs state with one fixed key and switches on the result. Each case writes
            // a literal back, so the literals and the key alone decide the order in which cases
            // run.
            while (!ready)
            {
                state ^= jbqxkp.btadoh(1078);
                switch (state)
                {
                    case 66:
                        // Compares the seed's remainder by one divisor with a threshold. At or
                        // above it, the loop ends with no scrambling. Below it, state is set to 2
                        // for the next XOR.
                        if (seed % (ulong)jbqxkp.btadoh(250) >= (ulong)jbqxkp.btadoh(49))
                        {
                            ready = true;
                            break;
                        }
                        state = 2;
                        break;
                    case 67:
                        // A seed at or above this bound skips the rest of the method, and the next
                        // stage supplies both the bool and the message.
                        if (seed >= (ulong)jbqxkp.btadoh(249))
                        {
                            return jbqwzr.xpwhnm(seed, key, kind, out message);
                        }
                        state = 5;
                        break;
                    case 68:
                        state = jbqxkp.btadoh(6);
                        break;
                    case 69:
                        // The only place scramble is set, and it also ends the loop. The XOR below
                        // therefore runs at most once per call.
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = jbqxkp.btadoh(7);
                        break;
                }
            }
            if (scramble)
            {
                // Scrambling happens after the first loop and before the remainder is taken, so it
                // changes both the hashed remainder and the seed that may be forwarded.
                seed ^= (ulong)jbqxkp.btadoh(251);
            }
            // The remainder is used only as input to the hash step. The seed itself, not this
            // value, goes to the next stage.
            ulong remainder = seed % (ulong)jbqxkp.btadoh(252);
            int step = jbqxkp.btadoh(39);
            // No break leaves this loop, since each break exits only the switch. It ends only
            // through one of the return statements.
            while (true)
            {
                step ^= jbqxkp.btadoh(41);
                switch (step)
                {
                    case 62:
                        // Needs message already set by the Format case. Substring throws if
                        // message is null, or if its length is below jbqxkp.btadoh(1).
                        message.Substring(jbqxkp.btadoh(0), message.Length - jbqxkp.btadoh(1));
                        step = jbqxkp.btadoh(19);
                        break;
                    case 63:
                        // Counts the characters of the hash's decimal text plus a suffix. An int
                        // prints as 1 to 11 characters, e.g. -2147483648 is 11, so the total is
                        // that plus the suffix length. Reaching jbqxkp.btadoh(6) forwards to the
                        // next stage.
                        if (string.Concat(hashValue.ToString(), jbqxko.btadoe(17896)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                        {
                            return jbqwzr.xpwhnm(seed, key, kind, out message);
                        }
                        step = 9;
                        break;
                    case 64:
                        // Formats the remainder with a pattern from jbqxko.btadoe, then takes the
                        // string's hash code. String hash codes are not guaranteed to match across
                        // processes or runtimes, so the length test can differ between runs.
                        hashValue = remainder.ToString(jbqxko.btadoe(17903)).GetHashCode();
                        step = 116;
                        break;
                    case 65:
                        step = 10;
                        break;
                    case 66:
                        // Builds the message from the reduced, possibly scrambled seed, not from
                        // the caller's value.
                        message = string.Format(jbqxko.btadoe(17889), seed);
                        step = 117;
                        break;
                    case 67:
                        // Returns a bool derived by comparing jbqxkp.btadoh(0) with zero. The
                        // message is whatever this loop last assigned.
                        return jbqxkp.btadoh(0) != 0;
                    default:
                        step = jbqxkp.btadoh(39);
                        break;
                }
            }
        }

    }
    /// <summary>
    /// Second stage of the bool chain, laid out like jbqwzq with its own divisors, keys and
    /// starting states. It forwards to jbqwzs.mssxte.
    /// </summary>
    internal static class jbqwzr
    {

        internal static bool xpwhnm(ulong seed, string key, jbqxis kind, out string message)
        {
            message = null;
            int hashValue = default;
            // Applied to the seed as handed on by wqwijh, so the seed is bounded again by this
            // stage's divisor.
            seed %= (ulong)jbqxkp.btadoh(253);
            // The starting state comes from jbqxju.kigwrq, and the default case restores it from
            // the same call.
            int state = jbqxju.kigwrq(58);
            bool scramble = false;
            bool ready = false;
            while (!ready)
            {
                // Every case label here is negative. A case matches only when the XOR of state
                // with this key comes out negative.
                state ^= jbqxkp.btadoh(549);
                switch (state)
                {
                    case -73:
                        // Meeting the threshold ends the loop without scrambling. Otherwise state
                        // becomes -124 and is XORed again on the next pass.
                        if (seed % (ulong)jbqxkp.btadoh(255) >= (ulong)jbqxkp.btadoh(30))
                        {
                            ready = true;
                            break;
                        }
                        state = -124;
                        break;
                    case -72:
                        // Seeds at or above this bound go straight to jbqwzs.mssxte, which then
                        // supplies the return value and the message.
                        if (seed >= (ulong)jbqxkp.btadoh(254))
                        {
                            return jbqwzs.mssxte(seed, key, kind, out message);
                        }
                        state = -119;
                        break;
                    case -71:
                        state = -121;
                        break;
                    case -70:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = jbqxju.kigwrq(58);
                        break;
                }
            }
            if (scramble)
            {
                seed ^= (ulong)jbqxkp.btadoh(256);
            }
            ulong remainder = seed % (ulong)jbqxkp.btadoh(8);
            // Starting step for the second loop. The default case reloads it through
            // jbqxku.btadpj(41).
            int step = jbqxku.btadpj(41);
            while (true)
            {
                step ^= jbqxkp.btadoh(547);
                switch (step)
                {
                    case -67:
                        step = -12;
                        break;
                    case -66:
                        // Hashes the formatted remainder. A later case compares the length of this
                        // hash's text.
                        hashValue = remainder.ToString(jbqxko.btadoe(17810)).GetHashCode();
                        step = -120;
                        break;
                    case -65:
                        message = string.Format(jbqxko.btadoe(17812), seed);
                        step = -119;
                        break;
                    case -64:
                        // Depends on the Format case having run first. A null or too-short message
                        // makes Substring throw.
                        message.Substring(jbqxkp.btadoh(0), message.Length - jbqxkp.btadoh(1));
                        step = -117;
                        break;
                    case -63:
                        // Same length rule as the first stage: hash digits plus a suffix, compared
                        // with jbqxkp.btadoh(6). At or above it, the call forwards.
                        if (string.Concat(hashValue.ToString(), jbqxko.btadoe(17797)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                        {
                            return jbqwzs.mssxte(seed, key, kind, out message);
                        }
                        // The next step is the value jbqxhf.pwtytw.bqxskk(66) returns, so the
                        // order of later cases depends on that helper.
                        step = jbqxhf.pwtytw.bqxskk(66);
                        break;
                    case -62:
                        // Returns the same zero test as the first stage, with message left as this
                        // loop set it.
                        return jbqxkp.btadoh(0) != 0;
                    default:
                        step = jbqxku.btadpj(41);
                        break;
                }
            }
        }

    }
    /// <summary>
    /// Third stage of the bool chain, with its own divisors and keys. It forwards to jbqwzt.xwrslo.
    /// </summary>
    internal static class jbqwzs
    {

        internal static bool mssxte(ulong seed, string key, jbqxis kind, out string message)
        {
            message = null;
            int hashValue = default;
            // Reduces the seed again. Because every stage applies its own modulus, the seed that
            // finally arrives is bounded by each divisor in turn.
            seed %= (ulong)jbqxkp.btadoh(257);
            int state = jbqxkp.btadoh(30);
            bool scramble = false;
            bool ready = false;
            while (!ready)
            {
                state ^= jbqxkp.btadoh(13);
                switch (state)
                {
                    case 69:
                        state = 5;
                        break;
                    case 70:
                        // Reaching the threshold ends the loop unscrambled. Below it, state 8
                        // feeds the next XOR.
                        if (seed % (ulong)jbqxkp.btadoh(259) >= (ulong)jbqxkp.btadoh(40))
                        {
                            ready = true;
                            break;
                        }
                        state = 8;
                        break;
                    case 71:
                        // At or above this bound, the rest of the method is skipped and
                        // jbqwzt.xwrslo decides the result.
                        if (seed >= (ulong)jbqxkp.btadoh(258))
                        {
                            return jbqwzt.xwrslo(seed, key, kind, out message);
                        }
                        state = 6;
                        break;
                    case 72:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = jbqxkp.btadoh(30);
                        break;
                }
            }
            if (scramble)
            {
                // Applied only when the scramble case ran, before the remainder below is taken.
                seed ^= (ulong)jbqxkp.btadoh(260);
            }
            ulong remainder = seed % (ulong)jbqxkp.btadoh(261);
            int step = jbqxkp.btadoh(473);
            while (true)
            {
                step ^= jbqxkp.btadoh(1078);
                switch (step)
                {
                    case 76:
                        // Forwards when the hash text plus suffix is long enough. Otherwise step
                        // 10 feeds the next XOR with jbqxkp.btadoh(1078).
                        if (string.Concat(hashValue.ToString(), jbqxko.btadoe(17846)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                        {
                            return jbqwzt.xwrslo(seed, key, kind, out message);
                        }
                        step = 10;
                        break;
                    case 77:
                        message = string.Format(jbqxko.btadoe(17836), seed);
                        step = 9;
                        break;
                    case 78:
                        // Needs message set by the Format case before this runs. Substring throws
                        // on null or on a length below jbqxkp.btadoh(1).
                        message.Substring(jbqxkp.btadoh(0), message.Length - jbqxkp.btadoh(1));
                        step = 22;
                        break;
                    case 79:
                        step = jbqxkp.btadoh(19);
                        break;
                    case 80:
                        hashValue = remainder.ToString(jbqxko.btadoe(17757)).GetHashCode();
                        step = 11;
                        break;
                    case 81:
                        // Ends the stage with a bool derived from jbqxkp.btadoh(0), without
                        // calling the later stages.
                        return jbqxkp.btadoh(0) != 0;
                    default:
                        step = jbqxkp.btadoh(473);
                        break;
                }
            }
        }

    }
    /// <summary>
    /// Fourth and last ordinary stage of the bool chain. Its forwards go to jbqwzu.iirfkn, which
    /// adds the clock and the flag logic.
    /// </summary>
    internal static class jbqwzt
    {

        internal static bool xwrslo(ulong seed, string key, jbqxis kind, out string message)
        {
            message = null;
            int hashValue = default;
            seed %= (ulong)jbqxkp.btadoh(262);
            // The starting state comes from jbqxhf.pwtytw.bqxskk(66), the same helper value the
            // default case uses to restart the cycle.
            int state = jbqxhf.pwtytw.bqxskk(66);
            bool scramble = false;
            bool ready = false;
            while (!ready)
            {
                state ^= jbqxkp.btadoh(547);
                switch (state)
                {
                    case -66:
                        // At or above the threshold the loop ends without scrambling. Below it,
                        // state -120 is XORed on the next pass.
                        if (seed % (ulong)jbqxkp.btadoh(264) >= (ulong)jbqxkp.btadoh(39))
                        {
                            ready = true;
                            break;
                        }
                        state = -120;
                        break;
                    case -65:
                        // A large enough seed goes on to jbqwzu.iirfkn, skipping this stage's
                        // scrambling and hashing.
                        if (seed >= (ulong)jbqxkp.btadoh(263))
                        {
                            return jbqwzu.iirfkn(seed, key, kind, out message);
                        }
                        // A state from jbqxku.btadpj(41) means the next case depends on that
                        // helper's value after the XOR.
                        state = jbqxku.btadpj(41);
                        break;
                    case -64:
                        state = -119;
                        break;
                    case -63:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = jbqxhf.pwtytw.bqxskk(66);
                        break;
                }
            }
            if (scramble)
            {
                seed ^= (ulong)jbqxkp.btadoh(265);
            }
            ulong remainder = seed % (ulong)jbqxkp.btadoh(266);
            // Starting step from a helper. This loop XORs with jbqxkp.btadoh(1051), a different
            // key from the first loop's.
            int step = jbqxhf.pwtytw.bqxskk(71);
            while (true)
            {
                step ^= jbqxkp.btadoh(1051);
                switch (step)
                {
                    case -73:
                        // Hashes the formatted remainder. The next step comes from
                        // jbqxjx.dxpmph(74).
                        hashValue = remainder.ToString(jbqxko.btadoe(17736)).GetHashCode();
                        step = jbqxjx.dxpmph(74);
                        break;
                    case -72:
                        // Forwards to iirfkn when the digits plus suffix reach jbqxkp.btadoh(6).
                        // Otherwise step -122 continues the loop.
                        if (string.Concat(hashValue.ToString(), jbqxko.btadoe(17738)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                        {
                            return jbqwzu.iirfkn(seed, key, kind, out message);
                        }
                        step = -122;
                        break;
                    case -71:
                        message.Substring(jbqxkp.btadoh(0), message.Length - jbqxkp.btadoh(1));
                        step = -127;
                        break;
                    case -70:
                        step = -121;
                        break;
                    case -69:
                        // Formats the message from the seed after reduction and any scrambling.
                        message = string.Format(jbqxko.btadoe(17784), seed);
                        step = -124;
                        break;
                    case -68:
                        return jbqxkp.btadoh(0) != 0;
                    default:
                        step = jbqxhf.pwtytw.bqxskk(71);
                        break;
                }
            }
        }

    }
    /// <summary>
    /// Final stage of the bool chain. Unlike the others it keeps state between calls, and it hands
    /// off to jbqxgy.bgyrxx instead of another stage in this document.
    /// </summary>
    internal static class jbqwzu
    {

        /// <summary>
        /// Latched flag shared by every call in the process. It starts false, and no code shown
        /// here sets it back once it is true.
        /// </summary>
        internal static bool povmpz;
        /// <summary>
        /// Gets its result either from the inner state machine below, when povmpz is set, or from
        /// jbqxgy.bgyrxx. The seed takes part only in the flag test.
        /// </summary>
        internal static bool iirfkn(ulong seed, string key, jbqxis kind, out string message)
        {
            message = null;
            // Adds the local clock's current millisecond, 0 to 999, so the same seed yields
            // different text at different moments. For example, seed 5 at .250 seconds becomes
            // 255. Unless checked arithmetic is on, a sum past ulong.MaxValue wraps.
            seed += (ulong)DateTime.Now.Millisecond;
            // The seed's plain digits followed by key and kind, placed by a pattern from
            // jbqxko.btadoe. Both key and kind are formatted through their ToString.
            string text = seed.ToString() + string.Format(jbqxko.btadoe(17764), key, kind);
            // The comparison runs only while the flag is false. Once it succeeds, every later call
            // skips the comparison and takes the branch below.
            if (!povmpz)
            {
                // Sets the flag only when the concatenated text equals the seed formatted with a
                // second jbqxko.btadoe pattern. == compares string contents ordinally.
                povmpz = text == seed.ToString(jbqxko.btadoe(17686));
            }
            if (povmpz)
            {
                // Two-level state machine. outer, XORed each pass with jbqxkp.btadoh(498), picks
                // the action. inner picks which step of case 66 runs.
                int inner = jbqxkp.btadoh(40);
                int outer = 124;
                // No break exits this loop. Once the flag is set, the only way out is the return
                // in inner case 75, so bgyrxx is never reached on that path.
                while (true)
                {
                    outer ^= jbqxkp.btadoh(498);
                    switch (outer)
                    {
                        case 64:
                            inner = jbqxkp.btadoh(40);
                            outer = 124;
                            break;
                        case 65:
                            outer = 126;
                            break;
                        case 66:
                            switch (inner)
                            {
                                case 72:
                                    // Sets the message from kind alone. Key and seed are not
                                    // included.
                                    message = string.Format(jbqxko.btadoe(17672), kind);
                                    inner = 8;
                                    break;
                                case 73:
                                    // Requires the message from inner case 72. A null message, or
                                    // one shorter than jbqxkp.btadoh(1), makes Substring throw.
                                    message.Substring(jbqxkp.btadoh(0), message.Length - jbqxkp.btadoh(1));
                                    inner = 10;
                                    break;
                                case 74:
                                    inner = jbqxkp.btadoh(39);
                                    break;
                                case 75:
                                    // The only exit of this loop. It returns a bool derived from
                                    // jbqxkp.btadoh(1), with the message as last set here.
                                    return jbqxkp.btadoh(1) != 0;
                                default:
                                    // An unmatched inner value sets outer to 127. continue then
                                    // skips the inner XOR and the reload of outer, so the next
                                    // pass XORs 127 with the outer key.
                                    outer = 127;
                                    continue;
                            }
                            // After a matched step, inner is XORed with jbqxkp.btadoh(64) to
                            // choose the next step, and outer is reloaded for the next pass.
                            inner ^= jbqxkp.btadoh(64);
                            outer = jbqxkp.btadoh(1076);
                            break;
                        case 67:
                            // Case 67 advances inner just as a matched step does, but runs none of
                            // the inner actions.
                            inner ^= jbqxkp.btadoh(64);
                            outer = jbqxkp.btadoh(1076);
                            break;
                        default:
                            outer = jbqxkp.btadoh(1076);
                            break;
                    }
                }
            }
            // Reached only while the flag is false. The result and message come from jbqxgy.bgyrxx
            // with the caller's key and kind, and the seed is not passed on.
            return jbqxgy.bgyrxx(key, kind, out message);
        }

    }
    /// <summary>
    /// Public entry for the void chain. It returns nothing, so callers see only what the final
    /// stage does.
    /// </summary>
    internal static class jbqwzv
    {

        /// <summary>
        /// Takes no seed from its caller. The starting seed is always jbqxkp.btadoh(267), so only
        /// key and kind differ between calls.
        /// </summary>
        public static void pshoun(string key, jbqxis kind)
        {
            ulong seed = (ulong)(jbqxkp.btadoh(267));
            jbqwzw.vtgvcy(seed, key, kind);
        }

    }
    /// <summary>
    /// First stage of the void chain. It has the same two-loop layout as the bool stages but no
    /// message, and it forwards to jbqwzx.ijkhjv.
    /// </summary>
    internal static class jbqwzw
    {

        /// <summary>
        /// Ends by forwarding, after the first loop or after the second, or by a bare return that
        /// stops the chain with nothing further run.
        /// </summary>
        internal static void vtgvcy(ulong seed, string key, jbqxis kind)
        {
            int hashValue = default;
            // Bounds the seed by this stage's divisor before any test. A zero divisor throws
            // DivideByZeroException.
            seed %= (ulong)jbqxkp.btadoh(268);
            int state = jbqxkp.btadoh(700);
            bool scramble = false;
            bool ready = false;
            while (!ready)
            {
                state ^= jbqxkp.btadoh(1078);
                switch (state)
                {
                    case 63:
                        // A seed at or above this bound forwards at once, and the method returns
                        // immediately after the call.
                        if (seed >= (ulong)jbqxkp.btadoh(269))
                        {
                            jbqwzx.ijkhjv(seed, key, kind);
                            return;
                        }
                        state = 6;
                        break;
                    case 64:
                        state = 7;
                        break;
                    case 65:
                        // Meeting the threshold ends the loop unscrambled. Otherwise state takes
                        // the value jbqxkp.btadoh(8) for the next XOR.
                        if (seed % (ulong)jbqxkp.btadoh(116) >= (ulong)jbqxkp.btadoh(8))
                        {
                            ready = true;
                            break;
                        }
                        state = jbqxkp.btadoh(8);
                        break;
                    case 66:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = jbqxkp.btadoh(700);
                        break;
                }
            }
            if (scramble)
            {
                // Applied at most once, and only when the scramble case ended the loop, so the
                // forwarded seed can differ from the reduced one.
                seed ^= (ulong)jbqxkp.btadoh(270);
            }
            ulong remainder = seed % (ulong)jbqxkp.btadoh(271);
            int step = jbqxkp.btadoh(30);
            while (true)
            {
                step ^= jbqxkp.btadoh(1078);
                switch (step)
                {
                    case 63:
                        // hashValue is still zero unless case 64 has run, in which case the text
                        // is "0" plus the suffix. At or above jbqxkp.btadoh(6) characters, the
                        // call forwards.
                        if ((hashValue.ToString() + jbqxko.btadoe(17724)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                        {
                            jbqwzx.ijkhjv(seed, key, kind);
                            return;
                        }
                        step = 5;
                        break;
                    case 64:
                        hashValue = remainder.ToString(jbqxko.btadoe(17706)).GetHashCode();
                        step = 120;
                        break;
                    case 65:
                        step = 6;
                        break;
                    case 66:
                        // Ends the chain here, so none of the later stages run for this call.
                        return;
                    default:
                        step = jbqxkp.btadoh(30);
                        break;
                }
            }
        }

    }
    /// <summary>
    /// Second stage of the void chain. It forwards to jbqwzy.kmmuuh.
    /// </summary>
    internal static class jbqwzx
    {

        internal static void ijkhjv(ulong seed, string key, jbqxis kind)
        {
            int hashValue = default;
            // Reduces the seed handed on by vtgvcy by this stage's own divisor.
            seed %= (ulong)jbqxkp.btadoh(272);
            int state = jbqxkp.btadoh(4);
            bool scramble = false;
            bool ready = false;
            while (!ready)
            {
                state ^= jbqxkp.btadoh(1078);
                switch (state)
                {
                    case 65:
                        if (seed >= (ulong)jbqxkp.btadoh(273))
                        {
                            jbqwzy.kmmuuh(seed, key, kind);
                            return;
                        }
                        state = 5;
                        break;
                    case 66:
                        // The remainder by one divisor is compared with jbqxkp.btadoh(34). At or
                        // above it, the loop ends without scrambling.
                        if (seed % (ulong)jbqxkp.btadoh(274) >= (ulong)jbqxkp.btadoh(34))
                        {
                            ready = true;
                            break;
                        }
                        state = jbqxkp.btadoh(6);
                        break;
                    case 67:
                        state = 4;
                        break;
                    case 68:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = jbqxkp.btadoh(4);
                        break;
                }
            }
            if (scramble)
            {
                seed ^= (ulong)jbqxkp.btadoh(275);
            }
            ulong remainder = seed % (ulong)jbqxkp.btadoh(276);
            // Negative case labels mean the XOR with jbqxkp.btadoh(41) must produce a negative
            // value for any case to match.
            int step = jbqxhf.pwtytw.bqxskk(65);
            while (true)
            {
                step ^= jbqxkp.btadoh(41);
                switch (step)
                {
                    case -61:
                        hashValue = remainder.ToString(jbqxko.btadoe(17703)).GetHashCode();
                        step = -113;
                        break;
                    case -60:
                        // Length test on the hash text plus a suffix. At or above the limit, the
                        // call forwards and then returns.
                        if ((hashValue.ToString() + jbqxko.btadoe(17113)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                        {
                            jbqwzy.kmmuuh(seed, key, kind);
                            return;
                        }
                        step = jbqxjx.dxpmph(77);
                        break;
                    case -59:
                        step = -114;
                        break;
                    case -58:
                        return;
                    default:
                        step = jbqxhf.pwtytw.bqxskk(65);
                        break;
                }
            }
        }

    }
    /// <summary>
    /// Third stage of the void chain. It forwards to jbqwzz.snqkwp.
    /// </summary>
    internal static class jbqwzy
    {

        internal static void kmmuuh(ulong seed, string key, jbqxis kind)
        {
            int hashValue = default;
            seed %= (ulong)jbqxkp.btadoh(277);
            int state = jbqxku.btadpj(37);
            bool scramble = false;
            bool ready = false;
            while (!ready)
            {
                // The key here is jbqxkp.btadoh(1024). Negative labels match only when the XOR
                // result is negative.
                state ^= jbqxkp.btadoh(1024);
                switch (state)
                {
                    case -70:
                        if (seed % (ulong)jbqxkp.btadoh(279) >= (ulong)jbqxkp.btadoh(30))
                        {
                            ready = true;
                            break;
                        }
                        // The next state comes from jbqxkv.bewhjx.btadpw(34), so the order of
                        // later cases depends on that helper.
                        state = jbqxkv.bewhjx.btadpw(34);
                        break;
                    case -69:
                        state = -9;
                        break;
                    case -68:
                        if (seed >= (ulong)jbqxkp.btadoh(278))
                        {
                            jbqwzz.snqkwp(seed, key, kind);
                            return;
                        }
                        state = -10;
                        break;
                    case -67:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = jbqxku.btadpj(37);
                        break;
                }
            }
            if (scramble)
            {
                seed ^= (ulong)jbqxkp.btadoh(280);
            }
            // The remainder feeds only the hash step. It is not forwarded.
            ulong remainder = seed % (ulong)jbqxkp.btadoh(281);
            int step = jbqxjx.dxpmph(75);
            while (true)
            {
                step ^= jbqxkp.btadoh(14);
                switch (step)
                {
                    case -61:
                        // Forwards when the hash digits plus suffix reach the limit. A seed of
                        // zero, or a hash not yet computed, gives short text.
                        if ((hashValue.ToString() + jbqxko.btadoe(17097)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                        {
                            jbqwzz.snqkwp(seed, key, kind);
                            return;
                        }
                        step = -128;
                        break;
                    case -60:
                        step = jbqxjx.dxpmph(61);
                        break;
                    case -59:
                        hashValue = remainder.ToString(jbqxko.btadoe(17088)).GetHashCode();
                        step = -123;
                        break;
                    case -58:
                        return;
                    default:
                        step = jbqxjx.dxpmph(75);
                        break;
                }
            }
        }

    }
    /// <summary>
    /// Fourth stage of the void chain. It forwards to jbqxaa.nwajqu.
    /// </summary>
    internal static class jbqwzz
    {

        internal static void snqkwp(ulong seed, string key, jbqxis kind)
        {
            int hashValue = default;
            seed %= (ulong)jbqxkp.btadoh(282);
            int state = jbqxjx.dxpmph(74);
            bool scramble = false;
            bool ready = false;
            while (!ready)
            {
                state ^= jbqxkp.btadoh(1051);
                switch (state)
                {
                    case -73:
                        if (seed % (ulong)jbqxkp.btadoh(284) >= (ulong)jbqxkp.btadoh(39))
                        {
                            ready = true;
                            break;
                        }
                        state = -121;
                        break;
                    case -72:
                        // A large enough reduced seed forwards immediately, skipping this stage's
                        // scrambling and hashing.
                        if (seed >= (ulong)jbqxkp.btadoh(283))
                        {
                            jbqxaa.nwajqu(seed, key, kind);
                            return;
                        }
                        state = jbqxhf.pwtytw.bqxskk(71);
                        break;
                    case -71:
                        state = -124;
                        break;
                    case -70:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = jbqxjx.dxpmph(74);
                        break;
                }
            }
            if (scramble)
            {
                seed ^= (ulong)jbqxkp.btadoh(285);
            }
            ulong remainder = seed % (ulong)jbqxkp.btadoh(286);
            int step = jbqxhf.pwtytw.bqxskk(72);
            while (true)
            {
                step ^= jbqxkp.btadoh(14);
                switch (step)
                {
                    case -63:
                        step = -121;
                        break;
                    case -62:
                        // Hashes the formatted remainder. A string hash code may not repeat
                        // between processes, so whether the length check passes can vary between
                        // runs.
                        hashValue = remainder.ToString(jbqxko.btadoe(17147)).GetHashCode();
                        step = jbqxjx.dxpmph(74);
                        break;
                    case -61:
                        if ((hashValue.ToString() + jbqxko.btadoe(17149)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                        {
                            jbqxaa.nwajqu(seed, key, kind);
                            return;
                        }
                        step = -126;
                        break;
                    case -60:
                        return;
                    default:
                        step = jbqxhf.pwtytw.bqxskk(72);
                        break;
                }
            }
        }

    }
    /// <summary>
    /// Fifth stage of the void chain. It forwards to jbqxab.piewqk.
    /// </summary>
    internal static class jbqxaa
    {

        internal static void nwajqu(ulong seed, string key, jbqxis kind)
        {
            int hashValue = default;
            seed %= (ulong)jbqxkp.btadoh(287);
            int state = jbqxkp.btadoh(19);
            bool scramble = false;
            bool ready = false;
            while (!ready)
            {
                state ^= jbqxkp.btadoh(14);
                switch (state)
                {
                    case 76:
                        state = 10;
                        break;
                    case 77:
                        // At or above the threshold the loop ends unscrambled. Otherwise state 9
                        // is XORed with jbqxkp.btadoh(14) on the next pass.
                        if (seed % (ulong)jbqxkp.btadoh(289) >= (ulong)jbqxkp.btadoh(34))
                        {
                            ready = true;
                            break;
                        }
                        state = 9;
                        break;
                    case 78:
                        if (seed >= (ulong)jbqxkp.btadoh(288))
                        {
                            jbqxab.piewqk(seed, key, kind);
                            return;
                        }
                        state = jbqxkp.btadoh(39);
                        break;
                    case 79:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = jbqxkp.btadoh(19);
                        break;
                }
            }
            if (scramble)
            {
                seed ^= (ulong)jbqxkp.btadoh(290);
            }
            ulong remainder = seed % (ulong)jbqxkp.btadoh(291);
            int step = jbqxku.btadpj(43);
            while (true)
            {
                step ^= jbqxkp.btadoh(13);
                switch (step)
                {
                    case -76:
                        hashValue = remainder.ToString(jbqxko.btadoe(17133)).GetHashCode();
                        step = -10;
                        break;
                    case -75:
                        step = -11;
                        break;
                    case -74:
                        // Forwards when the text is long enough. Otherwise the next step comes
                        // from jbqxku.btadpj(41).
                        if ((hashValue.ToString() + jbqxko.btadoe(17135)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                        {
                            jbqxab.piewqk(seed, key, kind);
                            return;
                        }
                        step = jbqxku.btadpj(41);
                        break;
                    case -73:
                        return;
                    default:
                        step = jbqxku.btadpj(43);
                        break;
                }
            }
        }

    }
    /// <summary>
    /// Sixth stage of the void chain. It forwards to jbqxac.bnocig.
    /// </summary>
    internal static class jbqxab
    {

        internal static void piewqk(ulong seed, string key, jbqxis kind)
        {
            int hashValue = default;
            seed %= (ulong)jbqxkp.btadoh(292);
            int state = jbqxjx.dxpmph(61);
            bool scramble = false;
            bool ready = false;
            while (!ready)
            {
                state ^= jbqxkp.btadoh(1000);
                switch (state)
                {
                    case -64:
                        if (seed >= (ulong)jbqxkp.btadoh(293))
                        {
                            jbqxac.bnocig(seed, key, kind);
                            return;
                        }
                        state = jbqxju.kigwrq(55);
                        break;
                    case -63:
                        state = -125;
                        break;
                    case -62:
                        // The threshold here is jbqxkp.btadoh(5). Below it, state -127 continues
                        // the loop.
                        if (seed % (ulong)jbqxkp.btadoh(294) >= (ulong)jbqxkp.btadoh(5))
                        {
                            ready = true;
                            break;
                        }
                        state = -127;
                        break;
                    case -61:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = jbqxjx.dxpmph(61);
                        break;
                }
            }
            if (scramble)
            {
                seed ^= (ulong)jbqxkp.btadoh(295);
            }
            ulong remainder = seed % (ulong)jbqxkp.btadoh(296);
            int step = jbqxhf.pwtytw.bqxskk(73);
            while (true)
            {
                step ^= jbqxkp.btadoh(542);
                switch (step)
                {
                    case -64:
                        // Same hash-length rule as the earlier stages, with this stage's own
                        // suffix string.
                        if ((hashValue.ToString() + jbqxko.btadoe(17055)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                        {
                            jbqxac.bnocig(seed, key, kind);
                            return;
                        }
                        step = -119;
                        break;
                    case -63:
                        hashValue = remainder.ToString(jbqxko.btadoe(17046)).GetHashCode();
                        step = -118;
                        break;
                    case -62:
                        step = -120;
                        break;
                    case -61:
                        return;
                    default:
                        step = jbqxhf.pwtytw.bqxskk(73);
                        break;
                }
            }
        }

    }
    /// <summary>
    /// Seventh stage of the void chain. It forwards to jbqxad.crfmiy.
    /// </summary>
    internal static class jbqxac
    {

        internal static void bnocig(ulong seed, string key, jbqxis kind)
        {
            int hashValue = default;
            seed %= (ulong)jbqxkp.btadoh(297);
            int state = jbqxkp.btadoh(19);
            bool scramble = false;
            bool ready = false;
            while (!ready)
            {
                state ^= jbqxkp.btadoh(1075);
                switch (state)
                {
                    case 76:
                        if (seed >= (ulong)jbqxkp.btadoh(298))
                        {
                            jbqxad.crfmiy(seed, key, kind);
                            return;
                        }
                        state = 9;
                        break;
                    case 77:
                        // Uses jbqxkp.btadoh(54) as divisor and jbqxkp.btadoh(19) as threshold, a
                        // pair nemlfn also uses in part.
                        if (seed % (ulong)jbqxkp.btadoh(54) >= (ulong)jbqxkp.btadoh(19))
                        {
                            ready = true;
                            break;
                        }
                        state = jbqxkp.btadoh(39);
                        break;
                    case 78:
                        state = 10;
                        break;
                    case 79:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = jbqxkp.btadoh(19);
                        break;
                }
            }
            if (scramble)
            {
                seed ^= (ulong)jbqxkp.btadoh(299);
            }
            ulong remainder = seed % (ulong)jbqxkp.btadoh(300);
            // The second loop starts from jbqxkp.btadoh(0) and XORs with jbqxkp.btadoh(64) each
            // pass.
            int step = jbqxkp.btadoh(0);
            while (true)
            {
                step ^= jbqxkp.btadoh(64);
                switch (step)
                {
                    case 65:
                        hashValue = remainder.ToString(jbqxko.btadoe(17025)).GetHashCode();
                        step = 3;
                        break;
                    case 66:
                        if ((hashValue.ToString() + jbqxko.btadoe(17027)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                        {
                            jbqxad.crfmiy(seed, key, kind);
                            return;
                        }
                        step = 5;
                        break;
                    case 67:
                        step = jbqxkp.btadoh(5);
                        break;
                    case 68:
                        return;
                    default:
                        step = jbqxkp.btadoh(0);
                        break;
                }
            }
        }

    }
    /// <summary>
    /// Eighth stage of the void chain. It forwards to jbqxae.ofsacs.
    /// </summary>
    internal static class jbqxad
    {

        internal static void crfmiy(ulong seed, string key, jbqxis kind)
        {
            int hashValue = default;
            seed %= (ulong)jbqxkp.btadoh(301);
            int state = jbqxkp.btadoh(40);
            bool scramble = false;
            bool ready = false;
            while (!ready)
            {
                state ^= jbqxkp.btadoh(503);
                switch (state)
                {
                    case 66:
                        state = 15;
                        break;
                    case 67:
                        if (seed % (ulong)jbqxkp.btadoh(303) >= (ulong)jbqxkp.btadoh(8))
                        {
                            ready = true;
                            break;
                        }
                        state = 8;
                        break;
                    case 68:
                        // At or above this bound the call forwards at once. Otherwise state
                        // becomes jbqxkp.btadoh(50) for the next XOR.
                        if (seed >= (ulong)jbqxkp.btadoh(302))
                        {
                            jbqxae.ofsacs(seed, key, kind);
                            return;
                        }
                        state = jbqxkp.btadoh(50);
                        break;
                    case 69:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = jbqxkp.btadoh(40);
                        break;
                }
            }
            if (scramble)
            {
                seed ^= (ulong)jbqxkp.btadoh(304);
            }
            ulong remainder = seed % (ulong)jbqxkp.btadoh(305);
            int step = jbqxkp.btadoh(700);
            while (true)
            {
                step ^= jbqxkp.btadoh(498);
                switch (step)
                {
                    case 71:
                        hashValue = remainder.ToString(jbqxko.btadoe(17075)).GetHashCode();
                        step = 119;
                        break;
                    case 72:
                        // Forwards when the hash text plus suffix reaches the limit. Otherwise
                        // step 117 feeds the next XOR.
                        if ((hashValue.ToString() + jbqxko.btadoe(17077)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                        {
                            jbqxae.ofsacs(seed, key, kind);
                            return;
                        }
                        step = 117;
                        break;
                    case 73:
                        step = jbqxkp.btadoh(833);
                        break;
                    case 74:
                        return;
                    default:
                        step = jbqxkp.btadoh(700);
                        break;
                }
            }
        }

    }
    /// <summary>
    /// Ninth stage of the void chain. It forwards to jbqxaf.nemlfn.
    /// </summary>
    internal static class jbqxae
    {

        internal static void ofsacs(ulong seed, string key, jbqxis kind)
        {
            int hashValue = default;
            seed %= (ulong)jbqxkp.btadoh(306);
            int state = jbqxku.btadpj(45);
            bool scramble = false;
            bool ready = false;
            while (!ready)
            {
                state ^= jbqxkp.btadoh(1024);
                switch (state)
                {
                    case -71:
                        if (seed >= (ulong)jbqxkp.btadoh(307))
                        {
                            jbqxaf.nemlfn(seed, key, kind);
                            return;
                        }
                        state = jbqxhf.pwtytw.bqxskk(66);
                        break;
                    case -70:
                        // Meeting the threshold ends the loop unscrambled. Otherwise state -16 is
                        // XORed with jbqxkp.btadoh(1024).
                        if (seed % (ulong)jbqxkp.btadoh(308) >= (ulong)jbqxkp.btadoh(19))
                        {
                            ready = true;
                            break;
                        }
                        state = -16;
                        break;
                    case -69:
                        state = -9;
                        break;
                    case -68:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = jbqxku.btadpj(45);
                        break;
                }
            }
            if (scramble)
            {
                seed ^= (ulong)jbqxkp.btadoh(309);
            }
            ulong remainder = seed % (ulong)jbqxkp.btadoh(310);
            int step = jbqxjx.dxpmph(74);
            while (true)
            {
                step ^= jbqxkp.btadoh(1078);
                switch (step)
                {
                    case -64:
                        step = -121;
                        break;
                    case -63:
                        // Length test with this stage's own suffix. At or above the limit, it
                        // forwards and returns.
                        if ((hashValue.ToString() + jbqxko.btadoe(17062)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                        {
                            jbqxaf.nemlfn(seed, key, kind);
                            return;
                        }
                        step = -124;
                        break;
                    case -62:
                        hashValue = remainder.ToString(jbqxko.btadoe(16990)).GetHashCode();
                        step = -122;
                        break;
                    case -61:
                        return;
                    default:
                        step = jbqxjx.dxpmph(74);
                        break;
                }
            }
        }

    }
    /// <summary>
    /// Last stage shown in the void chain. Its forwards hand the reduced seed, key and kind to
    /// jbqxag.nguogb.
    /// </summary>
    internal static class jbqxaf
    {

        internal static void nemlfn(ulong seed, string key, jbqxis kind)
        {
            int hashValue = default;
            seed %= (ulong)jbqxkp.btadoh(311);
            int state = jbqxkp.btadoh(7);
            bool scramble = false;
            bool ready = false;
            while (!ready)
            {
                state ^= jbqxkp.btadoh(13);
                switch (state)
                {
                    case 66:
                        state = 2;
                        break;
                    case 67:
                        if (seed % (ulong)jbqxkp.btadoh(54) >= (ulong)jbqxkp.btadoh(7))
                        {
                            ready = true;
                            break;
                        }
                        state = jbqxkp.btadoh(8);
                        break;
                    case 68:
                        // A seed at or above this bound goes straight to jbqxag.nguogb, skipping
                        // the remaining steps.
                        if (seed >= (ulong)jbqxkp.btadoh(312))
                        {
                            jbqxag.nguogb(seed, key, kind);
                            return;
                        }
                        state = 3;
                        break;
                    case 69:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = jbqxkp.btadoh(7);
                        break;
                }
            }
            if (scramble)
            {
                seed ^= (ulong)jbqxkp.btadoh(313);
            }
            ulong remainder = seed % (ulong)jbqxkp.btadoh(314);
            int step = jbqxju.kigwrq(56);
            while (true)
            {
                step ^= jbqxkp.btadoh(13);
                switch (step)
                {
                    case -65:
                        // Forwards to nguogb when the hash text plus suffix reaches
                        // jbqxkp.btadoh(6). Otherwise step -126 continues the loop.
                        if ((hashValue.ToString() + jbqxko.btadoe(16970)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                        {
                            jbqxag.nguogb(seed, key, kind);
                            return;
                        }
                        step = -126;
                        break;
                    case -64:
                        step = jbqxju.kigwrq(55);
                        break;
                    case -63:
                        hashValue = remainder.ToString(jbqxko.btadoe(16960)).GetHashCode();
                        step = -1;
                        break;
                    case -62:
                        // Ends the void chain without reaching nguogb.
                        return;
                    default:
                        step = jbqxju.kigwrq(56);
                        break;
                }
            }
        }

    }
}
