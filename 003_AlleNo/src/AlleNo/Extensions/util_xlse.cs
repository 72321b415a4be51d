/*
 * Passes a ulong seed, a key string and a jbqxis context through two chains of static stages. One
 * chain runs sfhqrq, gjgial, kdvxww and tgpdlm and ends in jbqxgy.bgyrxy, returning a bool and an
 * out message. The other is started by gwirbw and runs jrpnvz through alhnvl before handing off to
 * jbqxes.nfrlrl. Each stage reduces the seed modulo a value from jbqxkp.btadoh, then runs a switch
 * loop whose state is XORed on every pass until a case ends it; that loop may clear a reduce flag
 * or XOR the seed. While the flag is set, a second switch loop works on a remainder and may return
 * early, which ends the chain at that stage. Apart from the seed handed on, the only shared state
 * is the static flag vrekpk in jbqxef.
 */
using System;
using System.Linq;


namespace AlleNo.Extensions
{
    /// <summary>
    /// First stage of the bool chain. Without calling the later stages, it can produce a result
    /// only through the early return in its second loop.
    /// </summary>
    internal static class jbqxec
    {
        /// <summary>
        /// Returns the bool and message of the last stage reached. That is either this method's own
        /// early-return value or the result of the rest of the chain.
        /// </summary>
        internal static bool sfhqrq(ulong seed, string key, jbqxis context, out string message)
        {
            // An out parameter must be assigned on every path before the method returns, so it is
            // cleared first. The loops or the forwarded call overwrite it later.
            message = null;
            // Starts at 0, so a length check that runs before the hash case measures the text "0"
            // plus its suffix.
            int hash = default;
            // Keeps the seed below the divisor. With a divisor of 100, a seed of 1234 becomes 34.
            // A divisor of 0 would throw DivideByZeroException.
            seed %= (ulong)jbqxkp.btadoh(761);
            // Stays true unless the bound check in the loop clears it. While it is true, the
            // second loop runs before the seed is passed on.
            bool reduce = true;
            // Starting state of the first loop. The default case puts this same value back, so an
            // unmatched state restarts the walk from the beginning.
            int route = jbqxkv.bewhjx.btadpw(31);
            for (bool searching = true; searching; )
            {
                // The XOR is applied before every switch, so a case that sets route to r is
                // matched on the next pass as r XOR K, not as r. With K = 3, for example, setting
                // 6 makes the switch see 5.
                route ^= jbqxkp.btadoh(14);
                switch (route)
                {
                    case -74:
                        // A remainder at or above the threshold ends the search. The seed is left
                        // unchanged and the flag stays set.
                        if (seed % (ulong)jbqxkp.btadoh(763) >= (ulong)jbqxkp.btadoh(7)) { searching = false; break; }
                        route = jbqxju.kigwrq(60);
                        break;
                    case -73:
                        route = -15;
                        break;
                    case -72:
                        // When the reduced seed reaches this bound, the second loop is skipped and
                        // the seed goes to the next stage as reduced above.
                        if (seed >= (ulong)jbqxkp.btadoh(762)) { reduce = false; searching = false; break; }
                        route = -16;
                        break;
                    case -71:
                        // XOR can set bits above the modulus, so a seed passed on from here is no
                        // longer bounded by the reduction at the top.
                        seed ^= (ulong)jbqxkp.btadoh(764);
                        searching = false;
                        break;
                    default:
                        // The loop ends only when the state sequence lands on one of the three
                        // cases that clear searching. Any other value restarts it.
                        route = jbqxkv.bewhjx.btadpw(31);
                        break;
                }
            }
            if (reduce)
            {
                // Only the text of this remainder is used, to derive the hash. The seed itself is
                // not changed in this loop.
                ulong remainder = seed % (ulong)jbqxkp.btadoh(427);
                // Starting step of the second loop. The default case restores it, just as route is
                // restored in the first loop.
                int step = jbqxkp.btadoh(1013);
                for (bool scanning = true; scanning; )
                {
                    step ^= jbqxkp.btadoh(1000);
                    switch (step)
                    {
                        case 61:
                            // Formats the remainder with a format string from jbqxko.btadoe and
                            // hashes the text. On .NET Core and later, string hash codes vary
                            // between processes, so this value is not repeatable across runs.
                            hash = remainder.ToString(jbqxko.btadoe(23671)).GetHashCode();
                            step = 2;
                            break;
                        case 62:
                            step = jbqxkp.btadoh(1079);
                            break;
                        case 63:
                            message.Substring(jbqxkp.btadoh(0), message.Length - jbqxkp.btadoh(1));
                            step = 0;
                            break;
                        case 64:
                            // Counts the characters of the hash's decimal text plus a suffix; a
                            // hash of -1234567 contributes 8 of them. Once the count reaches the
                            // limit, the loop ends and the seed is forwarded.
                            if ((hash.ToString() + jbqxko.btadoe(23657)).ToArray().Count() >= jbqxkp.btadoh(6)) { scanning = false; break; }
                            step = 3;
                            break;
                        case 65:
                            // This message survives only if the early return is taken afterwards.
                            // Forwarding replaces it with the next stage's message.
                            message = string.Format(jbqxko.btadoe(23649), seed);
                            step = 125;
                            break;
                        case 66:
                            // Ends the chain here without calling gjgial, returning whatever
                            // btadoh(0) != 0 yields.
                            return jbqxkp.btadoh(0) != 0;
                        default:
                            step = jbqxkp.btadoh(1013);
                            break;
                    }
                }
            }
            // Hands on the seed, reduced and possibly XORed. The next stage's return value and
            // message become this method's.
            bool qdvhfr = jbqxed.gjgial(seed, key, context, out message);
            return qdvhfr;
        }
    }


    /// <summary>
    /// Second stage of the bool chain. It has the same two-loop shape as jbqxec, with its own
    /// divisors, bounds and XOR constants.
    /// </summary>
    internal static class jbqxed
    {
        /// <summary>
        /// Called by sfhqrq with the seed that stage forwarded. It returns its own early result or
        /// whatever kdvxww returns.
        /// </summary>
        internal static bool gjgial(ulong seed, string key, jbqxis context, out string message)
        {
            message = null;
            int hash = default;
            // Reduces the incoming seed again, so a seed that sfhqrq XORed back above its modulus
            // is brought below this stage's divisor.
            seed %= (ulong)jbqxkp.btadoh(765);
            bool reduce = true;
            int route = jbqxjx.dxpmph(74);
            for (bool searching = true; searching; )
            {
                // Each pass XORs with btadoh(1078). The literal targets set in the cases, such as
                // -125 and -122, reach the switch only after this XOR.
                route ^= jbqxkp.btadoh(1078);
                switch (route)
                {
                    case -63:
                        // A remainder at or above the threshold stops the search and leaves both
                        // the seed and the flag as they are.
                        if (seed % (ulong)jbqxkp.btadoh(303) >= (ulong)jbqxkp.btadoh(5)) { searching = false; break; }
                        route = -125;
                        break;
                    case -62:
                        // At or above the bound, the flag is cleared and the seed goes to kdvxww
                        // without the remainder loop.
                        if (seed >= (ulong)jbqxkp.btadoh(766)) { reduce = false; searching = false; break; }
                        route = -122;
                        break;
                    case -61:
                        // Unlike the other cases, this one draws the next state from
                        // jbqxhf.pwtytw.bqxskk rather than from a literal.
                        route = jbqxhf.pwtytw.bqxskk(72);
                        break;
                    case -60:
                        // XORs the seed with a constant and ends the search. The flag stays set,
                        // so the remainder loop still runs on the original remainder computed from
                        // this new seed.
                        seed ^= (ulong)jbqxkp.btadoh(767);
                        searching = false;
                        break;
                    default:
                        route = jbqxjx.dxpmph(74);
                        break;
                }
            }
            if (reduce)
            {
                // The remainder is taken after any XOR above, so it reflects the seed that will be
                // forwarded.
                ulong remainder = seed % (ulong)jbqxkp.btadoh(308);
                int step = jbqxkp.btadoh(0);
                for (bool scanning = true; scanning; )
                {
                    step ^= jbqxkp.btadoh(498);
                    switch (step)
                    {
                        case 63:
                            // Hashes the formatted remainder. Case labels run in the order the
                            // step sequence reaches them, not in source order.
                            hash = remainder.ToString(jbqxko.btadoe(23611)).GetHashCode();
                            step = 126;
                            break;
                        case 64:
                            step = 127;
                            break;
                        case 65:
                            // When the hash text plus suffix is long enough, the loop exits and
                            // the method forwards. Otherwise the step moves on.
                            if ((hash.ToString() + jbqxko.btadoe(23613)).ToArray().Count() >= jbqxkp.btadoh(6)) { scanning = false; break; }
                            step = 124;
                            break;
                        case 66:
                            message.Substring(jbqxkp.btadoh(0), message.Length - jbqxkp.btadoh(1));
                            step = jbqxkp.btadoh(1009);
                            break;
                        case 67:
                            // Sets a message built from the seed. It is kept only if the early
                            // return follows.
                            message = string.Format(jbqxko.btadoe(23605), seed);
                            step = 125;
                            break;
                        case 68:
                            // Returns from this stage, so kdvxww and the later stages do not run.
                            return jbqxkp.btadoh(0) != 0;
                        default:
                            step = jbqxkp.btadoh(0);
                            break;
                    }
                }
            }
            // Delegates to kdvxww. Its out message replaces any message set above.
            bool qdvhfr = jbqxee.kdvxww(seed, key, context, out message);
            return qdvhfr;
        }
    }


    /// <summary>
    /// Third stage of the bool chain. Its result is either its early return or the value produced
    /// by jbqxef.tgpdlm.
    /// </summary>
    internal static class jbqxee
    {
        /// <summary>
        /// Same pattern as the earlier stages: reduce, route, optional remainder loop, then forward
        /// to tgpdlm.
        /// </summary>
        internal static bool kdvxww(ulong seed, string key, jbqxis context, out string message)
        {
            message = null;
            int hash = default;
            // A fresh modulus is applied here too, so each stage sees a seed bounded by its own
            // divisor unless an XOR raised it.
            seed %= (ulong)jbqxkp.btadoh(768);
            bool reduce = true;
            // The start and reset state comes from jbqxju.kigwrq(55). Case -63 also draws its
            // follow-up state from the same source, with a different argument.
            int route = jbqxju.kigwrq(55);
            for (bool searching = true; searching; )
            {
                route ^= jbqxkp.btadoh(64);
                switch (route)
                {
                    case -65:
                        route = -2;
                        break;
                    case -64:
                        // A remainder at or above the limit stops the search with the flag still
                        // set.
                        if (seed % (ulong)jbqxkp.btadoh(770) >= (ulong)jbqxkp.btadoh(7)) { searching = false; break; }
                        route = -125;
                        break;
                    case -63:
                        // At or above the bound, the remainder loop is skipped.
                        if (seed >= (ulong)jbqxkp.btadoh(769)) { reduce = false; searching = false; break; }
                        route = jbqxju.kigwrq(56);
                        break;
                    case -62:
                        // The XORed seed is what the remainder loop and tgpdlm receive.
                        seed ^= (ulong)jbqxkp.btadoh(771);
                        searching = false;
                        break;
                    default:
                        route = jbqxju.kigwrq(55);
                        break;
                }
            }
            if (reduce)
            {
                // This remainder feeds only the hash text below.
                ulong remainder = seed % (ulong)jbqxkp.btadoh(64);
                int step = jbqxkp.btadoh(1);
                for (bool scanning = true; scanning; )
                {
                    step ^= jbqxkp.btadoh(547);
                    switch (step)
                    {
                        case 68:
                            // This check can run before the hash case, in which case hash is still
                            // 0 and the measured text is "0" plus the suffix.
                            if ((hash.ToString() + jbqxko.btadoe(24015)).ToArray().Count() >= jbqxkp.btadoh(6)) { scanning = false; break; }
                            step = jbqxkp.btadoh(50);
                            break;
                        case 69:
                            step = 12;
                            break;
                        case 70:
                            message.Substring(jbqxkp.btadoh(0), message.Length - jbqxkp.btadoh(1));
                            step = 0;
                            break;
                        case 71:
                            // Message from the seed. Forwarding to tgpdlm overwrites it.
                            message = string.Format(jbqxko.btadoe(24006), seed);
                            step = 15;
                            break;
                        case 72:
                            // Hashes the remainder's formatted text. The value depends on the
                            // runtime's string hashing.
                            hash = remainder.ToString(jbqxko.btadoe(24055)).GetHashCode();
                            step = 13;
                            break;
                        case 73:
                            // Early exit for the whole chain, returning btadoh(0) != 0.
                            return jbqxkp.btadoh(0) != 0;
                        default:
                            step = jbqxkp.btadoh(1);
                            break;
                    }
                }
            }
            // Passes the seed on. tgpdlm adds the clock's milliseconds before using it.
            bool qdvhfr = jbqxef.tgpdlm(seed, key, context, out message);
            return qdvhfr;
        }
    }


    /// <summary>
    /// Last numbered stage of the bool chain. It builds a text from the seed, key and context and
    /// decides between a local result and jbqxgy.bgyrxy.
    /// </summary>
    internal static class jbqxef
    {
        /// <summary>
        /// Static flag shared by every call. It is assigned only while false, so once it becomes
        /// true, each later call takes the local branch.
        /// </summary>
        internal static bool vrekpk;
        /// <summary>
        /// Returns the local loop's result when the flag is set. Otherwise it returns whatever
        /// jbqxgy.bgyrxy gives for the key and context.
        /// </summary>
        internal static bool tgpdlm(ulong seed, string key, jbqxis context, out string message)
        {
            message = null;
            // Adds the millisecond part of the current time, 0 to 999. When that part is 250, a
            // seed of 40 becomes 290. The addition is unchecked, so a seed near ulong.MaxValue
            // wraps.
            seed += (ulong)System.DateTime.Now.Millisecond;
            // The seed's digits are followed by the key and context, formatted through
            // string.Format. A null key formats as an empty string.
            string text = string.Concat(seed.ToString(), string.Format(jbqxko.btadoe(23953), key, context));
            if (vrekpk is false)
            {
                // The flag is set only when this concatenation equals the seed formatted with a
                // second format string from jbqxko.btadoe.
                vrekpk = text == seed.ToString(jbqxko.btadoe(23939));
            }
            if (vrekpk)
            {
                // The selector picks the inner case. This value is also what case -62 restores.
                int selector = jbqxkv.bewhjx.btadpw(42);
                int route = -121;
                // There is no loop condition. The only way out is the return under selector case
                // -59, and every other branch continues.
                for (; ; )
                {
                    // The outer state is XORed with btadoh(1000) before each switch, so assigned
                    // values like -121 and -128 are matched in XORed form.
                    route ^= jbqxkp.btadoh(1000);
                    switch (route)
                    {
                        case -62:
                            // Restarts both the selector and the route from their initial values.
                            selector = jbqxkv.bewhjx.btadpw(42);
                            route = -121;
                            continue;
                        case -61:
                            route = jbqxju.kigwrq(56);
                            continue;
                        case -60:
                            // A matched selector falls through to the XOR below. An unmatched one
                            // changes the route instead and leaves the selector as it is.
                            switch (selector)
                            {
                                case -62:
                                    message.Substring(jbqxkp.btadoh(0), message.Length - jbqxkp.btadoh(1));
                                    selector = -6;
                                    break;
                                case -61:
                                    selector = -4;
                                    break;
                                case -60:
                                    // The message is built from the context alone and is returned
                                    // with the result if case -59 follows.
                                    message = string.Format(jbqxko.btadoe(23941), context);
                                    selector = jbqxju.kigwrq(62);
                                    break;
                                case -59:
                                    // The only exit of the loop. It returns btadoh(1) != 0 without
                                    // calling jbqxgy.
                                    return jbqxkp.btadoh(1) != 0;
                                default:
                                    // Sends the route to -128 and skips the selector XOR for this
                                    // pass.
                                    route = -128;
                                    continue;
                            }
                            // Each handled selector case is followed by an XOR of the selector
                            // with btadoh(498), so its next value is the assigned literal XOR that
                            // constant.
                            selector ^= jbqxkp.btadoh(498);
                            route = jbqxju.kigwrq(58);
                            continue;
                        case -59:
                            // The same selector step as after the inner switch, reached directly
                            // from the outer state.
                            selector ^= jbqxkp.btadoh(498);
                            route = jbqxju.kigwrq(58);
                            continue;
                        default:
                            route = jbqxju.kigwrq(58);
                            continue;
                    }
                }
            }
            // When the flag is false, the seed is dropped and only the key and context go on. The
            // callee's message replaces this one.
            bool qdvhfr = jbqxgy.bgyrxy(key, context, out message);
            return qdvhfr;
        }
    }


    /// <summary>
    /// Entry point of the void chain. It supplies a fixed starting seed, so callers pass only the
    /// key and context.
    /// </summary>
    internal static class jbqxeg
    {
        /// <summary>
        /// Has no return value. Any effect comes from the stages it starts, the last of which hands
        /// off to jbqxes.nfrlrl.
        /// </summary>
        public static void gwirbw(string key, jbqxis context)
        {
            // The seed comes from btadoh(772) and is reduced again by each stage that follows.
            ulong seed = (ulong)jbqxkp.btadoh(772);
            jbqxeh.jrpnvz(seed, key, context);
        }
    }


    /// <summary>
    /// First stage of the void chain. It has the same two-loop shape as the bool stages but carries
    /// no message.
    /// </summary>
    internal static class jbqxeh
    {
        /// <summary>
        /// Either returns early from its remainder loop, which stops the chain here, or forwards to
        /// jbqxei.ysyvpy.
        /// </summary>
        internal static void jrpnvz(ulong seed, string key, jbqxis context)
        {
            int hash = default;
            // Bounds the seed by this stage's divisor. A zero divisor would throw.
            seed %= (ulong)jbqxkp.btadoh(773);
            bool reduce = true;
            // The start and reset state is a direct btadoh value rather than one from a helper
            // class.
            int route = jbqxkp.btadoh(33);
            for (bool searching = true; searching; )
            {
                // Each pass XORs with btadoh(547) before matching the cases 67 to 70.
                route ^= jbqxkp.btadoh(547);
                switch (route)
                {
                    case 67:
                        route = 10;
                        break;
                    case 68:
                        // At or above the bound, the flag is cleared and the seed goes to ysyvpy
                        // unchanged.
                        if (seed >= (ulong)jbqxkp.btadoh(774)) { reduce = false; searching = false; break; }
                        route = 12;
                        break;
                    case 69:
                        // A remainder at or above the threshold ends the search with the flag set.
                        if (seed % (ulong)jbqxkp.btadoh(276) >= (ulong)jbqxkp.btadoh(7)) { searching = false; break; }
                        route = 15;
                        break;
                    case 70:
                        // The XORed seed is both the remainder source and the value forwarded.
                        seed ^= (ulong)jbqxkp.btadoh(775);
                        searching = false;
                        break;
                    default:
                        route = jbqxkp.btadoh(33);
                        break;
                }
            }
            if (reduce)
            {
                // Computed once before the loop. Only its text is hashed.
                ulong remainder = seed % (ulong)jbqxkp.btadoh(776);
                int step = jbqxkp.btadoh(0);
                for (bool scanning = true; scanning; )
                {
                    step ^= jbqxkp.btadoh(498);
                    switch (step)
                    {
                        case 62:
                            // A long enough hash text ends the loop and continues to the forward
                            // call.
                            if ((hash.ToString() + jbqxko.btadoe(23897)).ToArray().Count() >= jbqxkp.btadoh(6)) { scanning = false; break; }
                            step = jbqxkp.btadoh(513);
                            break;
                        case 63:
                            // Hashes the formatted remainder. Execution order follows the step
                            // values, not the case order.
                            hash = remainder.ToString(jbqxko.btadoe(23889)).GetHashCode();
                            step = 1;
                            break;
                        case 64:
                            step = 127;
                            break;
                        case 65:
                            // Leaves the chain early. ysyvpy and every later stage are skipped.
                            return;
                        default:
                            step = jbqxkp.btadoh(0);
                            break;
                    }
                }
            }
            // Hands on the seed. Nothing is returned, so callers cannot tell how far the chain
            // got.
            jbqxei.ysyvpy(seed, key, context);
        }
    }


    /// <summary>
    /// Second void stage. It bounds, routes and optionally scans the seed, then calls
    /// jbqxej.gvuist.
    /// </summary>
    internal static class jbqxei
    {
        /// <summary>
        /// Same contract as jrpnvz. An early return stops the remaining stages.
        /// </summary>
        internal static void ysyvpy(ulong seed, string key, jbqxis context)
        {
            int hash = default;
            // Reduces modulo btadoh(777). A seed that jrpnvz XORed may be larger than the previous
            // modulus.
            seed %= (ulong)jbqxkp.btadoh(777);
            bool reduce = true;
            // The start and reset state is from jbqxkv.bewhjx.btadpw(34). Case -70 takes its next
            // state from jbqxku.btadpj instead.
            int route = jbqxkv.bewhjx.btadpw(34);
            for (bool searching = true; searching; )
            {
                route ^= jbqxkp.btadoh(542);
                switch (route)
                {
                    case -70:
                        route = jbqxku.btadpj(37);
                        break;
                    case -69:
                        // The bound check clears the flag and skips the remainder loop.
                        if (seed >= (ulong)jbqxkp.btadoh(778)) { reduce = false; searching = false; break; }
                        route = -10;
                        break;
                    case -68:
                        // This stage compares against btadoh(4) rather than the btadoh(7) used in
                        // several others.
                        if (seed % (ulong)jbqxkp.btadoh(779) >= (ulong)jbqxkp.btadoh(4)) { searching = false; break; }
                        route = -9;
                        break;
                    case -67:
                        // The XOR constant here is btadoh(135), and the search ends right after.
                        seed ^= (ulong)jbqxkp.btadoh(135);
                        searching = false;
                        break;
                    default:
                        route = jbqxkv.bewhjx.btadpw(34);
                        break;
                }
            }
            if (reduce)
            {
                // This remainder, not the seed, is what gets hashed.
                ulong remainder = seed % (ulong)jbqxkp.btadoh(617);
                int step = jbqxju.kigwrq(62);
                for (bool scanning = true; scanning; )
                {
                    step ^= jbqxkp.btadoh(1051);
                    switch (step)
                    {
                        case -65:
                            step = jbqxjx.dxpmph(61);
                            break;
                        case -64:
                            // Hashing the formatted remainder gives a runtime-dependent int.
                            hash = remainder.ToString(jbqxko.btadoe(23933)).GetHashCode();
                            step = -4;
                            break;
                        case -63:
                            // Ends the loop when the text is long enough, so the method continues
                            // to forward.
                            if ((hash.ToString() + jbqxko.btadoe(23935)).ToArray().Count() >= jbqxkp.btadoh(6)) { scanning = false; break; }
                            step = -1;
                            break;
                        case -62:
                            // Stops the void chain at this stage.
                            return;
                        default:
                            step = jbqxju.kigwrq(62);
                            break;
                    }
                }
            }
            // Passes the seed to gvuist.
            jbqxej.gvuist(seed, key, context);
        }
    }


    /// <summary>
    /// Third void stage. It forwards to jbqxek.bqhsgz unless its remainder loop returns.
    /// </summary>
    internal static class jbqxej
    {
        /// <summary>
        /// Reduce, route, optional scan and forward, in that fixed order. The forward call is
        /// reached only if no early return fires.
        /// </summary>
        internal static void gvuist(ulong seed, string key, jbqxis context)
        {
            int hash = default;
            // Reduction by btadoh(780). A zero divisor throws DivideByZeroException.
            seed %= (ulong)jbqxkp.btadoh(780);
            bool reduce = true;
            int route = jbqxkp.btadoh(6);
            for (bool searching = true; searching; )
            {
                // XOR with btadoh(1024) each pass. Cases 77 to 80 are matched after this XOR.
                route ^= jbqxkp.btadoh(1024);
                switch (route)
                {
                    case 77:
                        route = 1;
                        break;
                    case 78:
                        // A remainder at or above the threshold ends the search.
                        if (seed % (ulong)jbqxkp.btadoh(624) >= (ulong)jbqxkp.btadoh(7)) { searching = false; break; }
                        route = 28;
                        break;
                    case 79:
                        // Reaching the bound skips the remainder loop entirely.
                        if (seed >= (ulong)jbqxkp.btadoh(781)) { reduce = false; searching = false; break; }
                        route = jbqxkp.btadoh(5);
                        break;
                    case 80:
                        // The seed is XORed and the search stops, with the flag still set.
                        seed ^= (ulong)jbqxkp.btadoh(782);
                        searching = false;
                        break;
                    default:
                        route = jbqxkp.btadoh(6);
                        break;
                }
            }
            if (reduce)
            {
                // The remainder of the seed, which may have been XORed above.
                ulong remainder = seed % (ulong)jbqxkp.btadoh(507);
                int step = jbqxkp.btadoh(8);
                for (bool scanning = true; scanning; )
                {
                    step ^= jbqxkp.btadoh(64);
                    switch (step)
                    {
                        case 66:
                            step = 3;
                            break;
                        case 67:
                            // Reaching the length ends the loop normally.
                            if ((hash.ToString() + jbqxko.btadoe(23919)).ToArray().Count() >= jbqxkp.btadoh(6)) { scanning = false; break; }
                            step = 4;
                            break;
                        case 68:
                            // Hash of the formatted remainder.
                            hash = remainder.ToString(jbqxko.btadoe(23831)).GetHashCode();
                            step = jbqxkp.btadoh(5);
                            break;
                        case 69:
                            // Returns before bqhsgz, ending the chain.
                            return;
                        default:
                            step = jbqxkp.btadoh(8);
                            break;
                    }
                }
            }
            // Forwards the seed.
            jbqxek.bqhsgz(seed, key, context);
        }
    }


    /// <summary>
    /// Fourth void stage. It calls jbqxel.clymul unless it returns early.
    /// </summary>
    internal static class jbqxek
    {
        /// <summary>
        /// Same flow as the earlier void stages, with its own constants.
        /// </summary>
        internal static void bqhsgz(ulong seed, string key, jbqxis context)
        {
            int hash = default;
            seed %= (ulong)jbqxkp.btadoh(783);
            bool reduce = true;
            // The start state comes from jbqxku.btadpj(45). Case -72 draws its next state from
            // btadpj(43).
            int route = jbqxku.btadpj(45);
            for (bool searching = true; searching; )
            {
                route ^= jbqxkp.btadoh(503);
                switch (route)
                {
                    case -72:
                        // At or above the bound, the flag is cleared and the search ends.
                        if (seed >= (ulong)jbqxkp.btadoh(784)) { reduce = false; searching = false; break; }
                        route = jbqxku.btadpj(43);
                        break;
                    case -71:
                        // The threshold here is btadoh(6).
                        if (seed % (ulong)jbqxkp.btadoh(785) >= (ulong)jbqxkp.btadoh(6)) { searching = false; break; }
                        route = -10;
                        break;
                    case -70:
                        route = -9;
                        break;
                    case -69:
                        // XOR of the seed, then the search ends.
                        seed ^= (ulong)jbqxkp.btadoh(786);
                        searching = false;
                        break;
                    default:
                        route = jbqxku.btadpj(45);
                        break;
                }
            }
            if (reduce)
            {
                // The remainder that feeds the hash.
                ulong remainder = seed % (ulong)jbqxkp.btadoh(224);
                int step = jbqxkp.btadoh(7);
                for (bool scanning = true; scanning; )
                {
                    step ^= jbqxkp.btadoh(553);
                    switch (step)
                    {
                        case 76:
                            // Hash of the formatted remainder.
                            hash = remainder.ToString(jbqxko.btadoe(23817)).GetHashCode();
                            step = 6;
                            break;
                        case 77:
                            step = jbqxkp.btadoh(8);
                            break;
                        case 78:
                            // Length check that leads to forwarding.
                            if ((hash.ToString() + jbqxko.btadoe(23819)).ToArray().Count() >= jbqxkp.btadoh(6)) { scanning = false; break; }
                            step = 7;
                            break;
                        case 79:
                            // Early end of the chain.
                            return;
                        default:
                            step = jbqxkp.btadoh(7);
                            break;
                    }
                }
            }
            // Forwards to clymul.
            jbqxel.clymul(seed, key, context);
        }
    }


    /// <summary>
    /// Fifth void stage. It calls jbqxem.wbsgjj unless it returns early.
    /// </summary>
    internal static class jbqxel
    {
        /// <summary>
        /// Follows the shared pattern. Its route source is jbqxhf.pwtytw.bqxskk(59).
        /// </summary>
        internal static void clymul(ulong seed, string key, jbqxis context)
        {
            int hash = default;
            // Reduction by btadoh(787).
            seed %= (ulong)jbqxkp.btadoh(787);
            bool reduce = true;
            int route = jbqxhf.pwtytw.bqxskk(59);
            for (bool searching = true; searching; )
            {
                route ^= jbqxkp.btadoh(503);
                switch (route)
                {
                    case -61:
                        // The bound check clears the flag.
                        if (seed >= (ulong)jbqxkp.btadoh(788)) { reduce = false; searching = false; break; }
                        route = -119;
                        break;
                    case -60:
                        // The threshold is btadoh(40), larger in index than the others. Its value
                        // is whatever btadoh returns.
                        if (seed % (ulong)jbqxkp.btadoh(789) >= (ulong)jbqxkp.btadoh(40)) { searching = false; break; }
                        route = -117;
                        break;
                    case -59:
                        route = -120;
                        break;
                    case -58:
                        // XOR and stop.
                        seed ^= (ulong)jbqxkp.btadoh(790);
                        searching = false;
                        break;
                    default:
                        route = jbqxhf.pwtytw.bqxskk(59);
                        break;
                }
            }
            if (reduce)
            {
                // Remainder for hashing.
                ulong remainder = seed % (ulong)jbqxkp.btadoh(687);
                int step = jbqxkp.btadoh(1);
                for (bool scanning = true; scanning; )
                {
                    step ^= jbqxkp.btadoh(553);
                    switch (step)
                    {
                        case 72:
                            // A hash text long enough ends the loop and leads to forwarding.
                            if ((hash.ToString() + jbqxko.btadoe(23867)).ToArray().Count() >= jbqxkp.btadoh(6)) { scanning = false; break; }
                            step = 3;
                            break;
                        case 73:
                            hash = remainder.ToString(jbqxko.btadoe(23858)).GetHashCode();
                            step = 0;
                            break;
                        case 74:
                            step = jbqxkp.btadoh(5);
                            break;
                        case 75:
                            // Returns before wbsgjj.
                            return;
                        default:
                            step = jbqxkp.btadoh(1);
                            break;
                    }
                }
            }
            // Forwards the seed.
            jbqxem.wbsgjj(seed, key, context);
        }
    }


    /// <summary>
    /// Sixth void stage. It calls jbqxen.hfkgxf.
    /// </summary>
    internal static class jbqxem
    {
        /// <summary>
        /// Shared pattern. The route starts at jbqxkv.bewhjx.btadpw(50).
        /// </summary>
        internal static void wbsgjj(ulong seed, string key, jbqxis context)
        {
            int hash = default;
            // Reduction by btadoh(791).
            seed %= (ulong)jbqxkp.btadoh(791);
            bool reduce = true;
            int route = jbqxkv.bewhjx.btadpw(50);
            for (bool searching = true; searching; )
            {
                route ^= jbqxkp.btadoh(14);
                switch (route)
                {
                    case -66:
                        // A remainder threshold check that may end the search.
                        if (seed % (ulong)jbqxkp.btadoh(186) >= (ulong)jbqxkp.btadoh(7)) { searching = false; break; }
                        route = -121;
                        break;
                    case -65:
                        // Reaching the bound skips the remainder loop.
                        if (seed >= (ulong)jbqxkp.btadoh(792)) { reduce = false; searching = false; break; }
                        route = -8;
                        break;
                    case -64:
                        route = -122;
                        break;
                    case -63:
                        // XOR and stop.
                        seed ^= (ulong)jbqxkp.btadoh(793);
                        searching = false;
                        break;
                    default:
                        route = jbqxkv.bewhjx.btadpw(50);
                        break;
                }
            }
            if (reduce)
            {
                // Remainder for the hash.
                ulong remainder = seed % (ulong)jbqxkp.btadoh(794);
                int step = jbqxkp.btadoh(700);
                for (bool scanning = true; scanning; )
                {
                    step ^= jbqxkp.btadoh(14);
                    switch (step)
                    {
                        case 62:
                            hash = remainder.ToString(jbqxko.btadoe(23854)).GetHashCode();
                            step = jbqxkp.btadoh(4);
                            break;
                        case 63:
                            step = 121;
                            break;
                        case 64:
                            // Length check that leads to forwarding.
                            if ((hash.ToString() + jbqxko.btadoe(23840)).ToArray().Count() >= jbqxkp.btadoh(6)) { scanning = false; break; }
                            step = 7;
                            break;
                        case 65:
                            // Early return ends the chain.
                            return;
                        default:
                            step = jbqxkp.btadoh(700);
                            break;
                    }
                }
            }
            // Forwards to hfkgxf.
            jbqxen.hfkgxf(seed, key, context);
        }
    }


    /// <summary>
    /// Seventh void stage. It calls jbqxeo.oyhjhm.
    /// </summary>
    internal static class jbqxen
    {
        /// <summary>
        /// Shared pattern, with direct btadoh values for its start states.
        /// </summary>
        internal static void hfkgxf(ulong seed, string key, jbqxis context)
        {
            int hash = default;
            // Reduction by btadoh(795).
            seed %= (ulong)jbqxkp.btadoh(795);
            bool reduce = true;
            int route = jbqxkp.btadoh(40);
            for (bool searching = true; searching; )
            {
                route ^= jbqxkp.btadoh(503);
                switch (route)
                {
                    case 67:
                        route = 14;
                        break;
                    case 68:
                        // The bound check clears the flag.
                        if (seed >= (ulong)jbqxkp.btadoh(796)) { reduce = false; searching = false; break; }
                        route = 8;
                        break;
                    case 69:
                        // The divisor for this remainder is btadoh(9), compared against btadoh(4).
                        if (seed % (ulong)jbqxkp.btadoh(9) >= (ulong)jbqxkp.btadoh(4)) { searching = false; break; }
                        route = jbqxkp.btadoh(39);
                        break;
                    case 70:
                        // XOR and stop.
                        seed ^= (ulong)jbqxkp.btadoh(797);
                        searching = false;
                        break;
                    default:
                        route = jbqxkp.btadoh(40);
                        break;
                }
            }
            if (reduce)
            {
                // Remainder for the hash.
                ulong remainder = seed % (ulong)jbqxkp.btadoh(798);
                int step = jbqxku.btadpj(45);
                for (bool scanning = true; scanning; )
                {
                    step ^= jbqxkp.btadoh(542);
                    switch (step)
                    {
                        case -67:
                            step = jbqxku.btadpj(41);
                            break;
                        case -66:
                            // Loop ends when the text is long enough.
                            if ((hash.ToString() + jbqxko.btadoe(23248)).ToArray().Count() >= jbqxkp.btadoh(6)) { scanning = false; break; }
                            step = -118;
                            break;
                        case -65:
                            hash = remainder.ToString(jbqxko.btadoe(23254)).GetHashCode();
                            step = -12;
                            break;
                        case -64:
                            // Returns before oyhjhm.
                            return;
                        default:
                            step = jbqxku.btadpj(45);
                            break;
                    }
                }
            }
            // Forwards the seed.
            jbqxeo.oyhjhm(seed, key, context);
        }
    }


    /// <summary>
    /// Eighth void stage. It calls jbqxep.yyfvjh.
    /// </summary>
    internal static class jbqxeo
    {
        /// <summary>
        /// Shared pattern. Its route starts at jbqxju.kigwrq(56).
        /// </summary>
        internal static void oyhjhm(ulong seed, string key, jbqxis context)
        {
            int hash = default;
            // Reduction by btadoh(799).
            seed %= (ulong)jbqxkp.btadoh(799);
            bool reduce = true;
            int route = jbqxju.kigwrq(56);
            for (bool searching = true; searching; )
            {
                route ^= jbqxkp.btadoh(42);
                switch (route)
                {
                    case -62:
                        route = jbqxju.kigwrq(64);
                        break;
                    case -61:
                        // A threshold check that may end the search.
                        if (seed % (ulong)jbqxkp.btadoh(341) >= (ulong)jbqxkp.btadoh(4)) { searching = false; break; }
                        route = -128;
                        break;
                    case -60:
                        // The bound check skips the remainder loop.
                        if (seed >= (ulong)jbqxkp.btadoh(800)) { reduce = false; searching = false; break; }
                        route = -122;
                        break;
                    case -59:
                        // XOR and stop.
                        seed ^= (ulong)jbqxkp.btadoh(801);
                        searching = false;
                        break;
                    default:
                        route = jbqxju.kigwrq(56);
                        break;
                }
            }
            if (reduce)
            {
                // Remainder for hashing.
                ulong remainder = seed % (ulong)jbqxkp.btadoh(802);
                int step = jbqxkp.btadoh(49);
                for (bool scanning = true; scanning; )
                {
                    step ^= jbqxkp.btadoh(1000);
                    switch (step)
                    {
                        case 77:
                            step = 15;
                            break;
                        case 78:
                            hash = remainder.ToString(jbqxko.btadoe(23233)).GetHashCode();
                            step = 13;
                            break;
                        case 79:
                            // Length check leading to forwarding.
                            if ((hash.ToString() + jbqxko.btadoe(23235)).ToArray().Count() >= jbqxkp.btadoh(6)) { scanning = false; break; }
                            step = jbqxkp.btadoh(53);
                            break;
                        case 80:
                            // Early end of the chain.
                            return;
                        default:
                            step = jbqxkp.btadoh(49);
                            break;
                    }
                }
            }
            // Forwards to yyfvjh.
            jbqxep.yyfvjh(seed, key, context);
        }
    }


    /// <summary>
    /// Ninth void stage. It calls jbqxeq.rgufhh.
    /// </summary>
    internal static class jbqxep
    {
        /// <summary>
        /// Shared pattern, XORing with btadoh(28) in its first loop.
        /// </summary>
        internal static void yyfvjh(ulong seed, string key, jbqxis context)
        {
            int hash = default;
            // Reduction by btadoh(803).
            seed %= (ulong)jbqxkp.btadoh(803);
            bool reduce = true;
            int route = jbqxkp.btadoh(49);
            for (bool searching = true; searching; )
            {
                route ^= jbqxkp.btadoh(28);
                switch (route)
                {
                    case 77:
                        route = jbqxkp.btadoh(50);
                        break;
                    case 78:
                        // The threshold here is btadoh(8).
                        if (seed % (ulong)jbqxkp.btadoh(555) >= (ulong)jbqxkp.btadoh(8)) { searching = false; break; }
                        route = 19;
                        break;
                    case 79:
                        // Reaching the bound skips the remainder loop.
                        if (seed >= (ulong)jbqxkp.btadoh(804)) { reduce = false; searching = false; break; }
                        route = 13;
                        break;
                    case 80:
                        // XOR and stop.
                        seed ^= (ulong)jbqxkp.btadoh(805);
                        searching = false;
                        break;
                    default:
                        route = jbqxkp.btadoh(49);
                        break;
                }
            }
            if (reduce)
            {
                // Remainder for the hash.
                ulong remainder = seed % (ulong)jbqxkp.btadoh(806);
                int step = jbqxkp.btadoh(961);
                for (bool scanning = true; scanning; )
                {
                    step ^= jbqxkp.btadoh(1075);
                    switch (step)
                    {
                        case 61:
                            // Length check leading to forwarding.
                            if ((hash.ToString() + jbqxko.btadoe(23810)).ToArray().Count() >= jbqxkp.btadoh(6)) { scanning = false; break; }
                            step = 4;
                            break;
                        case 62:
                            hash = remainder.ToString(jbqxko.btadoe(23865)).GetHashCode();
                            step = 121;
                            break;
                        case 63:
                            step = 123;
                            break;
                        case 64:
                            // Returns before rgufhh.
                            return;
                        default:
                            step = jbqxkp.btadoh(961);
                            break;
                    }
                }
            }
            // Forwards the seed.
            jbqxeq.rgufhh(seed, key, context);
        }
    }


    /// <summary>
    /// Tenth void stage. It calls jbqxer.alhnvl.
    /// </summary>
    internal static class jbqxeq
    {
        /// <summary>
        /// Shared pattern. Here the remainder check comes before the bound check in case order
        /// only; runtime order follows the route.
        /// </summary>
        internal static void rgufhh(ulong seed, string key, jbqxis context)
        {
            int hash = default;
            // Reduction by btadoh(807).
            seed %= (ulong)jbqxkp.btadoh(807);
            bool reduce = true;
            int route = jbqxkp.btadoh(39);
            for (bool searching = true; searching; )
            {
                route ^= jbqxkp.btadoh(28);
                switch (route)
                {
                    case 71:
                        // A threshold check that may end the search.
                        if (seed % (ulong)jbqxkp.btadoh(808) >= (ulong)jbqxkp.btadoh(5)) { searching = false; break; }
                        route = jbqxkp.btadoh(40);
                        break;
                    case 72:
                        // The bound comes from btadoh(619).
                        if (seed >= (ulong)jbqxkp.btadoh(619)) { reduce = false; searching = false; break; }
                        route = 4;
                        break;
                    case 73:
                        route = 10;
                        break;
                    case 74:
                        // XOR and stop.
                        seed ^= (ulong)jbqxkp.btadoh(809);
                        searching = false;
                        break;
                    default:
                        route = jbqxkp.btadoh(39);
                        break;
                }
            }
            if (reduce)
            {
                // Remainder for the hash.
                ulong remainder = seed % (ulong)jbqxkp.btadoh(810);
                int step = jbqxkv.bewhjx.btadpw(50);
                for (bool scanning = true; scanning; )
                {
                    step ^= jbqxkp.btadoh(28);
                    switch (step)
                    {
                        case -70:
                            hash = remainder.ToString(jbqxko.btadoe(23860)).GetHashCode();
                            step = -1;
                            break;
                        case -69:
                            step = jbqxjx.dxpmph(68);
                            break;
                        case -68:
                            // Length check leading to forwarding.
                            if ((hash.ToString() + jbqxko.btadoe(23862)).ToArray().Count() >= jbqxkp.btadoh(6)) { scanning = false; break; }
                            step = -2;
                            break;
                        case -67:
                            // Early end of the chain.
                            return;
                        default:
                            step = jbqxkv.bewhjx.btadpw(50);
                            break;
                    }
                }
            }
            // Forwards to alhnvl.
            jbqxer.alhnvl(seed, key, context);
        }
    }


    /// <summary>
    /// Last stage shown in the void chain. It hands the seed to jbqxes.nfrlrl.
    /// </summary>
    internal static class jbqxer
    {
        /// <summary>
        /// Shared pattern. Both its loops start from jbqxjx.dxpmph values.
        /// </summary>
        internal static void alhnvl(ulong seed, string key, jbqxis context)
        {
            int hash = default;
            // Reduction by btadoh(811).
            seed %= (ulong)jbqxkp.btadoh(811);
            bool reduce = true;
            int route = jbqxjx.dxpmph(68);
            for (bool searching = true; searching; )
            {
                route ^= jbqxkp.btadoh(1078);
                switch (route)
                {
                    case -66:
                        route = -7;
                        break;
                    case -65:
                        // The bound check clears the flag.
                        if (seed >= (ulong)jbqxkp.btadoh(812)) { reduce = false; searching = false; break; }
                        route = -121;
                        break;
                    case -64:
                        // Remainder of btadoh(18) compared against btadoh(7).
                        if (seed % (ulong)jbqxkp.btadoh(18) >= (ulong)jbqxkp.btadoh(7)) { searching = false; break; }
                        route = jbqxju.kigwrq(58);
                        break;
                    case -63:
                        // XOR and stop.
                        seed ^= (ulong)jbqxkp.btadoh(813);
                        searching = false;
                        break;
                    default:
                        route = jbqxjx.dxpmph(68);
                        break;
                }
            }
            if (reduce)
            {
                // Remainder for the hash.
                ulong remainder = seed % (ulong)jbqxkp.btadoh(814);
                int step = jbqxjx.dxpmph(75);
                for (bool scanning = true; scanning; )
                {
                    step ^= jbqxkp.btadoh(1000);
                    switch (step)
                    {
                        case -63:
                            hash = remainder.ToString(jbqxko.btadoe(23847)).GetHashCode();
                            step = jbqxju.kigwrq(55);
                            break;
                        case -62:
                            // Length check leading to forwarding.
                            if ((hash.ToString() + jbqxko.btadoe(23257)).ToArray().Count() >= jbqxkp.btadoh(6)) { scanning = false; break; }
                            step = -122;
                            break;
                        case -61:
                            step = -127;
                            break;
                        case -60:
                            // Returns before nfrlrl.
                            return;
                        default:
                            step = jbqxjx.dxpmph(75);
                            break;
                    }
                }
            }
            // The final hand-off of the seed, key and context.
            jbqxes.nfrlrl(seed, key, context);
        }
    }
}
