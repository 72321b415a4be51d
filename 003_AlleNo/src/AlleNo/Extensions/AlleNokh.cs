/*
 * Runs a license-style key through twelve chained checks, each a static class whose Check method
 * reduces the key, may alter it, and then either passes it to the next class or ends the chain
 * with a boolean. Every step uses the same pattern: take the key modulo a looked-up divisor,
 * compare it with a looked-up bound, and on the low side optionally XOR it and run a small state
 * machine. The state machine leaves only by returning. It either forwards to the next step, once a
 * formatted remainder plus a suffix is long enough, or returns a boolean taken from a lookup. The
 * name and context arguments are never read here; they travel unchanged down the chain to
 * jbqxgm.bhjicg, which the last step calls. The numbers, format strings and suffixes all come from
 * the jbqxkp, jbqxko and similar lookup calls, so their values cannot be read from this code.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First link of the chain; only calls into KeyCheckStep2 and the lookup helpers, and keeps no
    /// fields, so every call starts from the arguments alone.
    /// </summary>
    internal static class KeyCheckStep1
    {
        /// <summary>
        /// Returns either the result of the rest of the chain or a single looked-up boolean; the
        /// key it forwards is already reduced and possibly XORed, so later steps never see the
        /// caller's original value.
        /// </summary>
        internal static bool Check(ulong key, string name, jbqxis context)
        {
            // Starts as null; C# string concatenation treats null as empty, so if the length test
            // runs before the formatting case, only the suffix length is counted.
            string text = default(string);
            // The int from the lookup is widened to long and then to ulong, so a negative value
            // becomes a huge divisor. For example, -1 becomes 18446744073709551615, and the key is
            // left unchanged except at ulong.MaxValue. A zero divisor would throw
            // DivideByZeroException.
            key %= (ulong)((long)jbqxkp.btadoh(953));
            int branch;
            // Casting to decimal lets the unsigned key be compared with a signed int; if the bound
            // is zero or negative, no key is below it and the step always takes the pass-through
            // path.
            if ((decimal)key < jbqxkp.btadoh(523))
            {
                branch = 0;
            }
            else
            {
                branch = 1;
            }
            // Branch 1 skips the state machine entirely and forwards the reduced key with no XOR
            // applied.
            if (branch == 0)
            {
                // The XOR is applied only for some remainders of a second modulus; it changes the
                // key passed to every later step, not just this one's remainder.
                if (key % (ulong)((long)jbqxkp.btadoh(498)) < (ulong)((long)jbqxkp.btadoh(566)))
                {
                    key ^= (ulong)jbqxkp.btadoh(954);
                }
                // Remainder is used only as the number that gets formatted into text; it never
                // feeds back into key.
                ulong remainder = key % (ulong)((long)jbqxkp.btadoh(955));
                // The state and step values here are restored by the restart case, so the machine
                // can go back to its very first position.
                int state = jbqxkp.btadoh(1079);
                int step = 11;
                // Never ends on its own; every exit is a return, either forwarding to
                // KeyCheckStep2 or returning the looked-up boolean.
                for (;;)
                {
                    // The step is XORed with a fixed mask at the top of each pass, so the case
                    // labels below match the masked value, not the stored one.
                    step ^= jbqxkp.btadoh(64);
                    bool advance = false;
                    switch (step)
                    {
                        // The only step case that touches text or returns; the state switch inside
                        // picks one action per pass.
                        case 71:
                            switch (state)
                            {
                                case 61:
                                    // Formats the remainder with a looked-up format string; the
                                    // resulting length, not the digits, is what the next check
                                    // uses.
                                    text = remainder.ToString(jbqxko.btadoe(23453));
                                    state = 127;
                                    break;
                                case 62:
                                    // ToArray().Count() equals the length of the concatenated
                                    // string, so this passes when the text length plus the suffix
                                    // length reaches the threshold. If it passes, the chain
                                    // continues; otherwise the state is set for another pass.
                                    if ((text + jbqxko.btadoe(23455)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                                    {
                                        return KeyCheckStep2.Check(key, name, context);
                                    }
                                    state = 1;
                                    break;
                                case 63:
                                    state = jbqxkp.btadoh(513);
                                    break;
                                case 64:
                                    // Ends the whole chain here with a boolean that depends only
                                    // on the lookup; key, name and context play no part in it.
                                    return jbqxkp.btadoh(0) != 0;
                                default:
                                    // An unmatched state sets a new step and uses continue, which
                                    // in C# restarts the enclosing for loop. This skips both the
                                    // state XOR and the step reset below, so the next pass masks
                                    // this value.
                                    step = jbqxkp.btadoh(40);
                                    continue;
                            }
                            advance = true;
                            break;
                        // Restart case: restores the starting state and step, so the machine
                        // replays from the beginning with text keeping whatever it already holds.
                        case 72:
                            state = jbqxkp.btadoh(1079);
                            step = 11;
                            continue;
                        case 73:
                            step = 8;
                            continue;
                        // Advances the state without running the state switch, so no text is built
                        // and nothing is returned on this pass.
                        case 74:
                            advance = true;
                            break;
                    }
                    // Only cases that break out of the switch reach here; every continue path
                    // bypasses both this XOR and the reset below.
                    if (advance)
                    {
                        state ^= jbqxkp.btadoh(64);
                    }
                    // After a normal pass the step goes back to a fixed looked-up value, which the
                    // mask at the top turns into the next case label.
                    step = jbqxkp.btadoh(4);
                }
            }
            // The pass-through path for keys at or above the bound: forwards the reduced key,
            // without the XOR, to the next step.
            return KeyCheckStep2.Check(key, name, context);
        }
    }

    /// <summary>
    /// Second link; same shape as KeyCheckStep1, but with its own divisors, bound, masks and case
    /// labels, and it forwards to KeyCheckStep3.
    /// </summary>
    internal static class KeyCheckStep2
    {
        internal static bool Check(ulong key, string name, jbqxis context)
        {
            string text = default(string);
            // Works on the key already reduced by KeyCheckStep1, so this modulus can only shrink
            // it further. If this divisor is larger than the incoming key, the key is left
            // unchanged.
            key %= (ulong)((long)jbqxkp.btadoh(956));
            int branch;
            if ((decimal)key < jbqxkp.btadoh(957))
            {
                branch = 0;
            }
            else
            {
                branch = 1;
            }
            if (branch == 0)
            {
                // XORs the key only when its remainder by one lookup falls below another, which
                // alters the key forwarded from this step on.
                if (key % (ulong)((long)jbqxkp.btadoh(23)) < (ulong)((long)jbqxkp.btadoh(119)))
                {
                    key ^= (ulong)jbqxkp.btadoh(958);
                }
                ulong remainder = key % (ulong)((long)jbqxkp.btadoh(959));
                // Starting state comes from jbqxkv.bewhjx.btadpw rather than jbqxkp; the restart
                // case below reloads it from the same call.
                int state = jbqxkv.bewhjx.btadpw(35);
                int step = -4;
                for (;;)
                {
                    // The mask here uses a different lookup index from KeyCheckStep1, so the
                    // labels are negative numbers instead of positive ones.
                    step ^= jbqxkp.btadoh(1078);
                    bool advance = false;
                    switch (step)
                    {
                        // Restart: resets the state and step to their starting values; text is not
                        // cleared.
                        case -72:
                            state = jbqxkv.bewhjx.btadpw(35);
                            step = -4;
                            continue;
                        case -71:
                            step = -2;
                            continue;
                        case -70:
                            // State dispatch; which of the four labels a given state hits depends
                            // on the XOR applied after each advancing pass.
                            switch (state)
                            {
                                case -72:
                                    // Forwards to KeyCheckStep3 once the text length plus the
                                    // suffix length reaches the threshold; a null text counts as
                                    // zero characters here.
                                    if ((text + jbqxko.btadoe(23307)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                                    {
                                        return KeyCheckStep3.Check(key, name, context);
                                    }
                                    state = jbqxku.btadpj(38);
                                    break;
                                case -71:
                                    state = -16;
                                    break;
                                case -70:
                                    // Fills text from the remainder; the state it sets is XORed
                                    // before the next dispatch, not used as is.
                                    text = remainder.ToString(jbqxko.btadoe(22729));
                                    state = -15;
                                    break;
                                case -69:
                                    // Terminal result of the whole chain for this path; nothing
                                    // after this step runs.
                                    return jbqxkp.btadoh(0) != 0;
                                default:
                                    // Unknown state: new step and an immediate loop restart,
                                    // skipping the XOR and the step reset.
                                    step = jbqxju.kigwrq(60);
                                    continue;
                            }
                            advance = true;
                            break;
                        case -69:
                            advance = true;
                            break;
                    }
                    if (advance)
                    {
                        // Advancing XOR for this step; combined with the literal states set above,
                        // it decides the order in which the cases run.
                        state ^= jbqxkp.btadoh(547);
                    }
                    step = jbqxju.kigwrq(62);
                }
            }
            // Key not below the bound: forwarded untouched apart from the modulus.
            return KeyCheckStep3.Check(key, name, context);
        }
    }

    /// <summary>
    /// Third link; forwards to KeyCheckStep4 on success and otherwise returns the shared looked-up
    /// boolean.
    /// </summary>
    internal static class KeyCheckStep3
    {
        internal static bool Check(ulong key, string name, jbqxis context)
        {
            string text = default(string);
            // Reduces the key again; a negative lookup becomes a very large ulong divisor after
            // the long cast, so the key is kept.
            key %= (ulong)((long)jbqxkp.btadoh(960));
            int branch;
            if ((decimal)key < jbqxkp.btadoh(961))
            {
                branch = 0;
            }
            else
            {
                branch = 1;
            }
            if (branch == 0)
            {
                // The optional XOR depends only on the reduced key, so equal incoming keys always
                // take the same path here.
                if (key % (ulong)((long)jbqxkp.btadoh(819)) < (ulong)((long)jbqxkp.btadoh(758)))
                {
                    key ^= (ulong)jbqxkp.btadoh(962);
                }
                ulong remainder = key % (ulong)((long)jbqxkp.btadoh(963));
                // The start state is loaded through jbqxkp.btadoh(1); restart case -74 reloads the
                // same value.
                int state = jbqxkp.btadoh(1);
                int step = -8;
                for (;;)
                {
                    // The step mask is applied before the switch every pass, including the first
                    // pass with the literal -8.
                    step ^= jbqxkp.btadoh(13);
                    bool advance = false;
                    switch (step)
                    {
                        case -75:
                            switch (state)
                            {
                                case 68:
                                    // Length gate for KeyCheckStep4: the concatenated string must
                                    // be at least the looked-up length.
                                    if ((text + jbqxko.btadoe(22731)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                                    {
                                        return KeyCheckStep4.Check(key, name, context);
                                    }
                                    state = 3;
                                    break;
                                case 69:
                                    text = remainder.ToString(jbqxko.btadoe(22782));
                                    state = jbqxkp.btadoh(0);
                                    break;
                                case 70:
                                    state = 2;
                                    break;
                                case 71:
                                    return jbqxkp.btadoh(0) != 0;
                                default:
                                    // Fallback for unmatched states: sets step -10 and restarts
                                    // the loop directly, so no advancing XOR happens.
                                    step = -10;
                                    continue;
                            }
                            advance = true;
                            break;
                        case -74:
                            state = jbqxkp.btadoh(1);
                            step = -8;
                            continue;
                        case -73:
                            step = -9;
                            continue;
                        case -72:
                            advance = true;
                            break;
                    }
                    if (advance)
                    {
                        // Advance mask for this step; it is applied only after a state case or
                        // case -72 breaks.
                        state ^= jbqxkp.btadoh(1075);
                    }
                    step = jbqxku.btadpj(45);
                }
            }
            // Pass-through for keys at or above the bound.
            return KeyCheckStep4.Check(key, name, context);
        }
    }

    /// <summary>
    /// Fourth link; same pattern, forwarding to KeyCheckStep5.
    /// </summary>
    internal static class KeyCheckStep4
    {
        internal static bool Check(ulong key, string name, jbqxis context)
        {
            string text = default(string);
            // Each step's modulus compounds, so by here the key is already at most one less than
            // every earlier divisor that was positive.
            key %= (ulong)((long)jbqxkp.btadoh(964));
            int branch;
            if ((decimal)key < jbqxkp.btadoh(36))
            {
                branch = 0;
            }
            else
            {
                branch = 1;
            }
            if (branch == 0)
            {
                // Conditional XOR; because the lookup int is cast straight to ulong, a negative
                // value sets the high bits of the key.
                if (key % (ulong)((long)jbqxkp.btadoh(965)) < (ulong)((long)jbqxkp.btadoh(55)))
                {
                    key ^= (ulong)jbqxkp.btadoh(966);
                }
                ulong remainder = key % (ulong)((long)jbqxkp.btadoh(967));
                // The start state comes from jbqxju.kigwrq, and restart case 70 reuses it.
                int state = jbqxju.kigwrq(64);
                int step = 3;
                for (;;)
                {
                    step ^= jbqxkp.btadoh(41);
                    bool advance = false;
                    switch (step)
                    {
                        // Moves to another step value without an advance; the mask at the top
                        // decides which case runs next.
                        case 69:
                            step = 14;
                            continue;
                        case 70:
                            state = jbqxju.kigwrq(64);
                            step = 3;
                            continue;
                        case 71:
                            switch (state)
                            {
                                case -73:
                                    // Gate to KeyCheckStep5; on failure the state is loaded from
                                    // jbqxhf.pwtytw.bqxskk for the next dispatch.
                                    if ((text + jbqxko.btadoe(22768)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                                    {
                                        return KeyCheckStep5.Check(key, name, context);
                                    }
                                    state = jbqxhf.pwtytw.bqxskk(72);
                                    break;
                                case -72:
                                    state = -122;
                                    break;
                                case -71:
                                    // Formats the remainder; text then stays set for every later
                                    // pass, including after a restart.
                                    text = remainder.ToString(jbqxko.btadoe(22755));
                                    state = -119;
                                    break;
                                case -70:
                                    return jbqxkp.btadoh(0) != 0;
                                default:
                                    step = jbqxkp.btadoh(33);
                                    continue;
                            }
                            advance = true;
                            break;
                        case 72:
                            advance = true;
                            break;
                    }
                    if (advance)
                    {
                        // State XOR applied after every breaking pass of this step.
                        state ^= jbqxkp.btadoh(549);
                    }
                    step = jbqxkp.btadoh(49);
                }
            }
            // Keys at or above the bound skip the state machine and continue to KeyCheckStep5.
            return KeyCheckStep5.Check(key, name, context);
        }
    }

    /// <summary>
    /// Fifth link; forwards to KeyCheckStep6.
    /// </summary>
    internal static class KeyCheckStep5
    {
        internal static bool Check(ulong key, string name, jbqxis context)
        {
            string text = default(string);
            // Further modulus on the already reduced key; a zero divisor throws and ends the whole
            // chain with an exception.
            key %= (ulong)((long)jbqxkp.btadoh(968));
            int branch;
            if ((decimal)key < jbqxkp.btadoh(58))
            {
                branch = 0;
            }
            else
            {
                branch = 1;
            }
            if (branch == 0)
            {
                // Chooses whether to XOR from a remainder test; only keys in the low branch reach
                // it.
                if (key % (ulong)((long)jbqxkp.btadoh(27)) < (ulong)((long)jbqxkp.btadoh(969)))
                {
                    key ^= (ulong)jbqxkp.btadoh(970);
                }
                ulong remainder = key % (ulong)((long)jbqxkp.btadoh(971));
                // The initial step is a lookup result rather than a literal, unlike most steps,
                // and restart case -69 reloads both values.
                int state = jbqxkp.btadoh(4);
                int step = jbqxku.btadpj(45);
                for (;;)
                {
                    step ^= jbqxkp.btadoh(553);
                    bool advance = false;
                    switch (step)
                    {
                        case -70:
                            switch (state)
                            {
                                case 67:
                                    // Forward gate; succeeds when the text length plus the suffix
                                    // length is at least the threshold.
                                    if ((text + jbqxko.btadoe(22757)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                                    {
                                        return KeyCheckStep6.Check(key, name, context);
                                    }
                                    state = jbqxkp.btadoh(7);
                                    break;
                                case 68:
                                    // Sets text from the remainder using this step's format
                                    // string.
                                    text = remainder.ToString(jbqxko.btadoe(22679));
                                    state = 1;
                                    break;
                                case 69:
                                    state = 7;
                                    break;
                                case 70:
                                    // Returns the shared terminal boolean without calling any
                                    // later step.
                                    return jbqxkp.btadoh(0) != 0;
                                default:
                                    // Fallback sets step -13 and restarts the loop, skipping the
                                    // advance and the reset.
                                    step = -13;
                                    continue;
                            }
                            advance = true;
                            break;
                        case -69:
                            state = jbqxkp.btadoh(4);
                            step = jbqxku.btadpj(45);
                            continue;
                        case -68:
                            step = -12;
                            continue;
                        case -67:
                            advance = true;
                            break;
                    }
                    if (advance)
                    {
                        // Advance XOR for state; the cases without an advance leave state as it
                        // is.
                        state ^= jbqxkp.btadoh(1000);
                    }
                    // Step reset to a lookup value after each normal pass.
                    step = jbqxku.btadpj(38);
                }
            }
            // High-side keys go straight on to KeyCheckStep6.
            return KeyCheckStep6.Check(key, name, context);
        }
    }

    /// <summary>
    /// Sixth link; forwards to KeyCheckStep7.
    /// </summary>
    internal static class KeyCheckStep6
    {
        internal static bool Check(ulong key, string name, jbqxis context)
        {
            string text = default(string);
            // Reduces the key by this step's divisor before any comparison.
            key %= (ulong)((long)jbqxkp.btadoh(972));
            int branch;
            if ((decimal)key < jbqxkp.btadoh(973))
            {
                branch = 0;
            }
            else
            {
                branch = 1;
            }
            if (branch == 0)
            {
                // XORs the key only for some remainders; the changed key is what KeyCheckStep7
                // receives.
                if (key % (ulong)((long)jbqxkp.btadoh(479)) < (ulong)((long)jbqxkp.btadoh(34)))
                {
                    key ^= (ulong)jbqxkp.btadoh(974);
                }
                ulong remainder = key % (ulong)((long)jbqxkp.btadoh(975));
                // The starting state comes from jbqxkv.bewhjx.btadpw(31), the same call
                // KeyCheckStep11 uses for its start.
                int state = jbqxkv.bewhjx.btadpw(31);
                int step = -124;
                for (;;)
                {
                    step ^= jbqxkp.btadoh(1000);
                    bool advance = false;
                    switch (step)
                    {
                        case -61:
                            switch (state)
                            {
                                case -77:
                                    // The text-building case; here it is the lowest state label,
                                    // but the order it runs in depends on the XOR mask.
                                    text = remainder.ToString(jbqxko.btadoe(22665));
                                    state = -7;
                                    break;
                                case -76:
                                    if ((text + jbqxko.btadoe(22667)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                                    {
                                        return KeyCheckStep7.Check(key, name, context);
                                    }
                                    state = -5;
                                    break;
                                case -75:
                                    state = -8;
                                    break;
                                case -74:
                                    return jbqxkp.btadoh(0) != 0;
                                default:
                                    // Unknown state: jumps to a new step via continue.
                                    step = jbqxju.kigwrq(58);
                                    continue;
                            }
                            advance = true;
                            break;
                        case -60:
                            state = jbqxkv.bewhjx.btadpw(31);
                            step = -124;
                            continue;
                        case -59:
                            step = -121;
                            continue;
                        case -58:
                            advance = true;
                            break;
                    }
                    if (advance)
                    {
                        // State mask for this step, applied only on passes that break out of the
                        // step switch.
                        state ^= jbqxkp.btadoh(503);
                    }
                    step = jbqxju.kigwrq(56);
                }
            }
            // Pass-through for keys at or above the bound.
            return KeyCheckStep7.Check(key, name, context);
        }
    }

    /// <summary>
    /// Seventh link; forwards to KeyCheckStep8.
    /// </summary>
    internal static class KeyCheckStep7
    {
        internal static bool Check(ulong key, string name, jbqxis context)
        {
            string text = default(string);
            // Modulus with this step's divisor; a negative lookup turns into a huge unsigned
            // value, so the key would be kept.
            key %= (ulong)((long)jbqxkp.btadoh(976));
            int branch;
            if ((decimal)key < jbqxkp.btadoh(492))
            {
                branch = 0;
            }
            else
            {
                branch = 1;
            }
            if (branch == 0)
            {
                // Conditional XOR based on another remainder.
                if (key % (ulong)((long)jbqxkp.btadoh(652)) < (ulong)((long)jbqxkp.btadoh(513)))
                {
                    key ^= (ulong)jbqxkp.btadoh(977);
                }
                ulong remainder = key % (ulong)((long)jbqxkp.btadoh(978));
                int state = jbqxkp.btadoh(5);
                int step = 0;
                for (;;)
                {
                    step ^= jbqxkp.btadoh(42);
                    bool advance = false;
                    switch (step)
                    {
                        case 66:
                            switch (state)
                            {
                                case 75:
                                    text = remainder.ToString(jbqxko.btadoe(22718));
                                    state = jbqxkp.btadoh(7);
                                    break;
                                case 76:
                                    state = 5;
                                    break;
                                case 77:
                                    // Gate to KeyCheckStep8, counting the characters of text plus
                                    // the suffix.
                                    if ((text + jbqxko.btadoe(22704)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                                    {
                                        return KeyCheckStep8.Check(key, name, context);
                                    }
                                    state = 7;
                                    break;
                                case 78:
                                    return jbqxkp.btadoh(0) != 0;
                                default:
                                    // Fallback: step 1 and a direct loop restart.
                                    step = 1;
                                    continue;
                            }
                            advance = true;
                            break;
                        // Moves to step 6 without touching state.
                        case 67:
                            step = 6;
                            continue;
                        case 68:
                            // Restart of this machine; text survives the restart.
                            state = jbqxkp.btadoh(5);
                            step = 0;
                            continue;
                        case 69:
                            advance = true;
                            break;
                    }
                    if (advance)
                    {
                        // Advancing XOR, using the same lookup index as KeyCheckStep2's advance.
                        state ^= jbqxkp.btadoh(547);
                    }
                    step = jbqxkp.btadoh(30);
                }
            }
            // High-side keys pass directly to KeyCheckStep8.
            return KeyCheckStep8.Check(key, name, context);
        }
    }

    /// <summary>
    /// Eighth link; forwards to KeyCheckStep9.
    /// </summary>
    internal static class KeyCheckStep8
    {
        internal static bool Check(ulong key, string name, jbqxis context)
        {
            string text = default(string);
            // Reduces the key once more; equal inputs always give equal outputs, because no step
            // keeps any state between calls.
            key %= (ulong)((long)jbqxkp.btadoh(979));
            int branch;
            if ((decimal)key < jbqxkp.btadoh(32))
            {
                branch = 0;
            }
            else
            {
                branch = 1;
            }
            if (branch == 0)
            {
                // Optional XOR for keys whose remainder falls below the looked-up limit.
                if (key % (ulong)((long)jbqxkp.btadoh(53)) < (ulong)((long)jbqxkp.btadoh(399)))
                {
                    key ^= (ulong)jbqxkp.btadoh(980);
                }
                ulong remainder = key % (ulong)((long)jbqxkp.btadoh(981));
                int state = jbqxkp.btadoh(1);
                // The initial step comes from jbqxjx.dxpmph(61); restart case -71 reloads it
                // together with the state.
                int step = jbqxjx.dxpmph(61);
                for (;;)
                {
                    step ^= jbqxkp.btadoh(549);
                    bool advance = false;
                    switch (step)
                    {
                        case -71:
                            state = jbqxkp.btadoh(1);
                            step = jbqxjx.dxpmph(61);
                            continue;
                        case -70:
                            switch (state)
                            {
                                case 67:
                                    // Gate to KeyCheckStep9; a failed test sets the state from
                                    // btadoh(5).
                                    if ((text + jbqxko.btadoe(22691)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                                    {
                                        return KeyCheckStep9.Check(key, name, context);
                                    }
                                    state = jbqxkp.btadoh(5);
                                    break;
                                case 68:
                                    state = 0;
                                    break;
                                case 69:
                                    // Formats the remainder into text for the gate above.
                                    text = remainder.ToString(jbqxko.btadoe(22614));
                                    state = 7;
                                    break;
                                case 70:
                                    // Terminal boolean for the whole chain.
                                    return jbqxkp.btadoh(0) != 0;
                                default:
                                    // Fallback to step -121 via continue.
                                    step = -121;
                                    continue;
                            }
                            advance = true;
                            break;
                        case -69:
                            step = -123;
                            continue;
                        case -68:
                            advance = true;
                            break;
                    }
                    if (advance)
                    {
                        // State XOR after a breaking pass.
                        state ^= jbqxkp.btadoh(1075);
                    }
                    // Step reset, taken from jbqxhf.pwtytw.bqxskk here.
                    step = jbqxhf.pwtytw.bqxskk(72);
                }
            }
            // Keys at or above the bound go on to KeyCheckStep9.
            return KeyCheckStep9.Check(key, name, context);
        }
    }

    /// <summary>
    /// Ninth link; forwards to KeyCheckStep10.
    /// </summary>
    internal static class KeyCheckStep9
    {
        internal static bool Check(ulong key, string name, jbqxis context)
        {
            string text = default(string);
            // Modulus by this step's divisor on the incoming key.
            key %= (ulong)((long)jbqxkp.btadoh(982));
            int branch;
            if ((decimal)key < jbqxkp.btadoh(498))
            {
                branch = 0;
            }
            else
            {
                branch = 1;
            }
            if (branch == 0)
            {
                // XORs the key when its remainder is below the limit; this affects all remaining
                // steps.
                if (key % (ulong)((long)jbqxkp.btadoh(983)) < (ulong)((long)jbqxkp.btadoh(30)))
                {
                    key ^= (ulong)jbqxkp.btadoh(984);
                }
                ulong remainder = key % (ulong)((long)jbqxkp.btadoh(985));
                // Start state from jbqxjx.dxpmph(70) and literal step -8.
                int state = jbqxjx.dxpmph(70);
                int step = -8;
                for (;;)
                {
                    step ^= jbqxkp.btadoh(1000);
                    bool advance = false;
                    switch (step)
                    {
                        // Moves to a new step without an advance; the value comes from a lookup.
                        case -73:
                            step = jbqxku.btadpj(45);
                            continue;
                        case -72:
                            switch (state)
                            {
                                case -64:
                                    // Forward gate on the combined string length.
                                    if ((text + jbqxko.btadoe(22600)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                                    {
                                        return KeyCheckStep10.Check(key, name, context);
                                    }
                                    state = jbqxhf.pwtytw.bqxskk(59);
                                    break;
                                case -63:
                                    state = -116;
                                    break;
                                case -62:
                                    // Builds text from the remainder with this step's format
                                    // string.
                                    text = remainder.ToString(jbqxko.btadoe(22651));
                                    state = -115;
                                    break;
                                case -61:
                                    return jbqxkp.btadoh(0) != 0;
                                default:
                                    // Unknown state: sets step -5 and restarts the loop.
                                    step = -5;
                                    continue;
                            }
                            advance = true;
                            break;
                        case -71:
                            state = jbqxjx.dxpmph(70);
                            step = -8;
                            continue;
                        case -70:
                            advance = true;
                            break;
                    }
                    if (advance)
                    {
                        // Advance XOR, using the same lookup index as KeyCheckStep6.
                        state ^= jbqxkp.btadoh(503);
                    }
                    step = jbqxkv.bewhjx.btadpw(48);
                }
            }
            // Pass-through for high-side keys.
            return KeyCheckStep10.Check(key, name, context);
        }
    }

    /// <summary>
    /// Tenth link; forwards to KeyCheckStep11.
    /// </summary>
    internal static class KeyCheckStep10
    {
        internal static bool Check(ulong key, string name, jbqxis context)
        {
            string text = default(string);
            // Reduces the key; a zero divisor would throw before any check runs.
            key %= (ulong)((long)jbqxkp.btadoh(986));
            int branch;
            if ((decimal)key < jbqxkp.btadoh(987))
            {
                branch = 0;
            }
            else
            {
                branch = 1;
            }
            if (branch == 0)
            {
                // Conditional XOR on the reduced key.
                if (key % (ulong)((long)jbqxkp.btadoh(969)) < (ulong)((long)jbqxkp.btadoh(580)))
                {
                    key ^= (ulong)jbqxkp.btadoh(988);
                }
                ulong remainder = key % (ulong)((long)jbqxkp.btadoh(989));
                // Start state from jbqxju.kigwrq(60) and literal step -3, both restored by case
                // -74.
                int state = jbqxju.kigwrq(60);
                int step = -3;
                for (;;)
                {
                    step ^= jbqxkp.btadoh(42);
                    bool advance = false;
                    switch (step)
                    {
                        case -75:
                            step = -16;
                            continue;
                        case -74:
                            state = jbqxju.kigwrq(60);
                            step = -3;
                            continue;
                        case -73:
                            switch (state)
                            {
                                case -75:
                                    // Sets text from the remainder.
                                    text = remainder.ToString(jbqxko.btadoe(22545));
                                    state = -4;
                                    break;
                                case -74:
                                    // Gate to KeyCheckStep11 once the text plus the suffix is long
                                    // enough.
                                    if ((text + jbqxko.btadoe(22543)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                                    {
                                        return KeyCheckStep11.Check(key, name, context);
                                    }
                                    state = -14;
                                    break;
                                case -73:
                                    state = -3;
                                    break;
                                case -72:
                                    return jbqxkp.btadoh(0) != 0;
                                default:
                                    // Fallback to step -13 through continue.
                                    step = -13;
                                    continue;
                            }
                            advance = true;
                            break;
                        case -72:
                            advance = true;
                            break;
                    }
                    if (advance)
                    {
                        // State XOR for advancing passes of this step.
                        state ^= jbqxkp.btadoh(542);
                    }
                    step = jbqxku.btadpj(38);
                }
            }
            // Keys at or above the bound forward directly.
            return KeyCheckStep11.Check(key, name, context);
        }
    }

    /// <summary>
    /// Eleventh link; forwards to KeyCheckStep12.
    /// </summary>
    internal static class KeyCheckStep11
    {
        internal static bool Check(ulong key, string name, jbqxis context)
        {
            string text = default(string);
            // Further reduction of the chained key.
            key %= (ulong)((long)jbqxkp.btadoh(990));
            int branch;
            if ((decimal)key < jbqxkp.btadoh(478))
            {
                branch = 0;
            }
            else
            {
                branch = 1;
            }
            if (branch == 0)
            {
                // The optional XOR's modulus reuses the lookup index that the advance masks of
                // KeyCheckStep6 and KeyCheckStep9 use.
                if (key % (ulong)((long)jbqxkp.btadoh(503)) < (ulong)((long)jbqxkp.btadoh(991)))
                {
                    key ^= (ulong)jbqxkp.btadoh(992);
                }
                ulong remainder = key % (ulong)((long)jbqxkp.btadoh(993));
                // Start state and restart state both come from jbqxkv.bewhjx.btadpw(31), with
                // literal step -13.
                int state = jbqxkv.bewhjx.btadpw(31);
                int step = -13;
                for (;;)
                {
                    step ^= jbqxkp.btadoh(547);
                    bool advance = false;
                    switch (step)
                    {
                        case -73:
                            state = jbqxkv.bewhjx.btadpw(31);
                            step = -13;
                            continue;
                        case -72:
                            switch (state)
                            {
                                case -75:
                                    // Gate to KeyCheckStep12; on failure the state is set from
                                    // jbqxku.btadpj(37).
                                    if ((text + jbqxko.btadoe(22890)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                                    {
                                        return KeyCheckStep12.Check(key, name, context);
                                    }
                                    state = jbqxku.btadpj(37);
                                    break;
                                case -74:
                                    // Formats the remainder into text.
                                    text = remainder.ToString(jbqxko.btadoe(22812));
                                    state = -3;
                                    break;
                                case -73:
                                    state = -1;
                                    break;
                                case -72:
                                    return jbqxkp.btadoh(0) != 0;
                                default:
                                    // Fallback: step -2 and an immediate loop restart.
                                    step = -2;
                                    continue;
                            }
                            advance = true;
                            break;
                        case -71:
                            step = -16;
                            continue;
                        case -70:
                            advance = true;
                            break;
                    }
                    if (advance)
                    {
                        // Advance XOR for this step's state.
                        state ^= jbqxkp.btadoh(553);
                    }
                    step = jbqxkv.bewhjx.btadpw(34);
                }
            }
            // High-side keys go on to KeyCheckStep12.
            return KeyCheckStep12.Check(key, name, context);
        }
    }

    /// <summary>
    /// Last link; on success it hands the key, name and context to jbqxgm.bhjicg instead of another
    /// KeyCheckStep class.
    /// </summary>
    internal static class KeyCheckStep12
    {
        internal static bool Check(ulong key, string name, jbqxis context)
        {
            string text = default(string);
            // Final modulus applied by this file; the key passed to jbqxgm.bhjicg has been reduced
            // by all twelve divisors.
            key %= (ulong)((long)jbqxkp.btadoh(994));
            int branch;
            if ((decimal)key < jbqxkp.btadoh(995))
            {
                branch = 0;
            }
            else
            {
                branch = 1;
            }
            if (branch == 0)
            {
                // Conditional XOR, the last change this file makes to the key.
                if (key % (ulong)((long)jbqxkp.btadoh(996)) < (ulong)((long)jbqxkp.btadoh(514)))
                {
                    key ^= (ulong)jbqxkp.btadoh(997);
                }
                ulong remainder = key % (ulong)((long)jbqxkp.btadoh(998));
                // Start state from jbqxjx.dxpmph(75) and literal step -2.
                int state = jbqxjx.dxpmph(75);
                int step = -2;
                for (;;)
                {
                    step ^= jbqxkp.btadoh(14);
                    bool advance = false;
                    switch (step)
                    {
                        case -75:
                            step = -13;
                            continue;
                        case -74:
                            switch (state)
                            {
                                case -69:
                                    state = -124;
                                    break;
                                case -68:
                                    // Builds text from the remainder with this step's format
                                    // string.
                                    text = remainder.ToString(jbqxko.btadoe(22825));
                                    state = jbqxjx.dxpmph(61);
                                    break;
                                case -67:
                                    // On passing the length gate, the chain leaves this file and
                                    // returns whatever jbqxgm.bhjicg returns.
                                    if ((text + jbqxko.btadoe(22823)).ToArray<char>().Count<char>() >= jbqxkp.btadoh(6))
                                    {
                                        return jbqxgm.bhjicg(key, name, context);
                                    }
                                    state = -127;
                                    break;
                                case -66:
                                    // Returns the same looked-up boolean as the terminal case in
                                    // every earlier step.
                                    return jbqxkp.btadoh(0) != 0;
                                default:
                                    // Unknown state: takes a new step from a lookup and restarts
                                    // the loop.
                                    step = jbqxkv.bewhjx.btadpw(34);
                                    continue;
                            }
                            advance = true;
                            break;
                        case -73:
                            state = jbqxjx.dxpmph(75);
                            step = -2;
                            continue;
                        case -72:
                            advance = true;
                            break;
                    }
                    if (advance)
                    {
                        // State XOR for advancing passes.
                        state ^= jbqxkp.btadoh(498);
                    }
                    step = jbqxku.btadpj(37);
                }
            }
            // Keys at or above the bound reach jbqxgm.bhjicg without running this step's state
            // machine.
            return jbqxgm.bhjicg(key, name, context);
        }
    }
}
