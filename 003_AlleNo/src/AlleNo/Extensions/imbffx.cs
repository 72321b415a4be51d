/*
 * Two chains of static methods pass a ulong seed, a text string and a context object from class to
 * class. One starts at uipgsd, returns a bool with an out message and ends in imbfnf.rhccjt. The
 * other starts at xjrhdu, returns nothing and ends in imbfgn.yhshqw. Each link reduces the seed
 * modulo a looked-up value, then runs a XOR-driven switch loop that sets a forward flag or a skip
 * flag. With forward set, the link hands the reduced seed straight on; otherwise it may XOR the
 * seed, takes a remainder and runs a second loop that can return early and stop the chain. All
 * constants, divisors and format strings come from lookup calls, and vxoqvh alone reads or writes
 * the static flag imbfgb.icimtn.
 */
using System;
using System.Linq;
using imbfrc = global::xnd0zoB7f4tFktH45R;
using imbfrd = global::SKI1yrho1HI7X1QZwq;
using imbfoq = global::k1NVnneUFhIxYFVlird;
using imbfqj = global::YgOXX2qHDdSqxSnGO43;
using imbfdp = global::w7YiPK52pd3mYwkv3Lq;
using imbfeh = global::wPaFE0yNJHMsAD70j3y;
using imbfpe = global::ObjJKweFQuW8E8yEKSE;

namespace AlleNo.Extensions
{
    internal static class imbffx
    {
        /// <summary>
        /// Head of the bool chain. message is assigned null first because C# requires an out
        /// parameter to be assigned on every return path. The result is either imbfrd.jichoq(0) !=
        /// 0 from the early return in the second loop, or whatever the next link returns.
        /// </summary>
        internal static bool uipgsd(ulong seed, string text, imbfpe context, out string message)
        {
            message = null;
            int hash = default;
            // Reducing the seed bounds it below the divisor before the range and remainder tests
            // that follow. If the divisor were zero, the % operator would throw
            // DivideByZeroException.
            seed %= (ulong)imbfrd.jichoq(251);

            int state = imbfrd.jichoq(656);
            bool forward = false, skipXor = false, picked = false;
            // Each pass XORs state with a fixed mask and switches on the result. A case either
            // decides, by setting picked with or without forward or skipXor, or writes a new state
            // for the next XOR. The default branch restores the start value, so the loop ends only
            // if the start value and mask lead into one of the listed cases.
            while (!picked)
            {
                state ^= imbfrd.jichoq(32);
                switch (state)
                {
                    // A remainder at or above the threshold marks the seed XOR as skipped and ends
                    // the choice. Because the forward test sits in the same loop, whichever of the
                    // two cases the state sequence reaches first wins.
                    case 114:
                        if (seed % (ulong)imbfrd.jichoq(253) >= (ulong)imbfrd.jichoq(20))
                        {
                            skipXor = true;
                            picked = true;
                            break;
                        }

                        state = 25;
                        break;
                    // A seed at or above the bound sets forward, so the second phase is skipped
                    // and the reduced seed goes to the next link unchanged.
                    case 115:
                        if (seed >= (ulong)imbfrd.jichoq(252))
                        {
                            forward = true;
                            picked = true;
                            break;
                        }

                        state = imbfrd.jichoq(487);
                        break;
                    case 116:
                        state = 24;
                        break;
                    // Ending here with neither flag set means the seed will be XORed before the
                    // second phase runs.
                    case 117:
                        picked = true;
                        break;
                    default:
                        state = imbfrd.jichoq(656);
                        break;
                }
            }

            // The second phase runs only when forward stayed false. The seed it leaves behind,
            // XORed or not, is what reaches the next link if no early return happens.
            if (!forward)
            {
                if (!skipXor)
                {
                    // The XOR changes the seed passed down the chain, not just the value used for
                    // the remainder below.
                    seed ^= (ulong)imbfrd.jichoq(254);
                }

                // The remainder is taken after the optional XOR. For example, if the seed were 300
                // and the divisor 7, the remainder would be 6.
                ulong remainder = seed % (ulong)imbfrd.jichoq(255);
                int step = imbfoq.gwvfer(113);
                bool done = false;
                // This loop uses the same XOR dispatch as the first one. Its cases format a
                // message, hash the remainder's text, test a length or return. Setting done leaves
                // the loop and goes on to the next link, while the return case ends the whole
                // chain.
                while (!done)
                {
                    step ^= imbfrd.jichoq(990);
                    switch (step)
                    {
                        case -111:
                            step = -31;
                            break;
                        case -110:
                            // message is built from a looked-up format string and the current
                            // seed. Only this case assigns it before the early return, so that
                            // return can also leave message null.
                            message = string.Format(imbfrc.jichon(7941), seed);
                            step = -27;
                            break;
                        case -109:
                            // hash is the GetHashCode of the remainder formatted with a looked-up
                            // format string. String hash codes are not guaranteed to be the same
                            // across processes, so the length test below may vary between runs.
                            hash = remainder.ToString(imbfrc.jichon(8167)).GetHashCode();
                            step = -28;
                            break;
                        case -108:
                            // The test counts the characters of the hash's decimal text plus a
                            // suffix. An int prints as 1 to 11 characters; for example, hash -42
                            // prints as "-42", which is 3 characters. So the outcome depends on
                            // that length plus the suffix length compared with imbfrd.jichoq(6).
                            if (string.Concat(hash.ToString(), imbfrc.jichon(8158)).ToArray().Count()
                                >= imbfrd.jichoq(6))
                            {
                                done = true;
                                break;
                            }

                            step = -30;
                            break;
                        case -107:
                            message.Substring(imbfrd.jichoq(0), message.Length - imbfrd.jichoq(1));
                            step = imbfqj.uhcbvp(80);
                            break;
                        case -106:
                            // The early return stops the chain here, and the later links do not
                            // run for this call.
                            return imbfrd.jichoq(0) != 0;
                        default:
                            step = imbfoq.gwvfer(113);
                            break;
                    }
                }
            }

            // Passes the reduced and possibly XORed seed to the next link and returns that link's
            // result unchanged.
            return imbffy.ntdkuq(seed, text, context, out message);
        }
    }

    internal static class imbffy
    {
        /// <summary>
        /// Second bool link. It has the same two-phase shape as uipgsd, with its own divisors,
        /// thresholds, masks and case labels, and it hands on to imbfffz.rgokou.
        /// </summary>
        internal static bool ntdkuq(ulong seed, string text, imbfpe context, out string message)
        {
            message = null;
            int hash = default;
            // This reduction is applied to whatever seed the previous link passed on, so the seed
            // can only shrink or be XORed as it moves down the chain.
            seed %= (ulong)imbfrd.jichoq(256);

            int state = imbfrd.jichoq(4);
            bool forward = false, skipXor = false, picked = false;
            while (!picked)
            {
                // The mask differs from the one in uipgsd, so the same start value selects a
                // different case order here.
                state ^= imbfrd.jichoq(35);
                switch (state)
                {
                    case 113:
                        if (seed % (ulong)imbfrd.jichoq(258) >= (ulong)imbfrd.jichoq(12))
                        {
                            skipXor = true;
                            picked = true;
                            break;
                        }

                        state = 0;
                        break;
                    case 114:
                        if (seed >= (ulong)imbfrd.jichoq(257))
                        {
                            forward = true;
                            picked = true;
                            break;
                        }

                        state = imbfrd.jichoq(8);
                        break;
                    case 115:
                        state = 7;
                        break;
                    case 116:
                        picked = true;
                        break;
                    default:
                        state = imbfrd.jichoq(4);
                        break;
                }
            }

            if (!forward)
            {
                if (!skipXor)
                {
                    seed ^= (ulong)imbfrd.jichoq(259);
                }

                // The remainder divisor here uses the same lookup index as the state value
                // assigned in case 114 of the first loop above.
                ulong remainder = seed % (ulong)imbfrd.jichoq(8);
                int step = imbfdp.iuugxj(97);
                bool done = false;
                while (!done)
                {
                    step ^= imbfrd.jichoq(884);
                    switch (step)
                    {
                        case -117:
                            message.Substring(imbfrd.jichoq(0), message.Length - imbfrd.jichoq(1));
                            step = -3;
                            break;
                        case -116:
                            // This case sets the message that the early return in case -112 would
                            // report; if that return is reached first, message is still null.
                            message = string.Format(imbfrc.jichon(8137), seed);
                            step = -26;
                            break;
                        case -115:
                            hash = remainder.ToString(imbfrc.jichon(8122)).GetHashCode();
                            step = -30;
                            break;
                        case -114:
                            // This state comes from imbfoq.gwvfer rather than a literal, so the
                            // next case depends on that lookup as well as on the mask.
                            step = imbfoq.gwvfer(113);
                            break;
                        case -113:
                            if (string.Concat(hash.ToString(), imbfrc.jichon(8117)).ToArray().Count()
                                >= imbfrd.jichoq(6))
                            {
                                done = true;
                                break;
                            }

                            step = -31;
                            break;
                        case -112:
                            // Early exit with imbfrd.jichoq(0) != 0; rgokou and everything after
                            // it are skipped.
                            return imbfrd.jichoq(0) != 0;
                        default:
                            step = imbfdp.iuugxj(97);
                            break;
                    }
                }
            }

            return imbffz.rgokou(seed, text, context, out message);
        }
    }

    internal static class imbffz
    {
        /// <summary>
        /// Third bool link. Its first loop lists the reset case first and the forward test before
        /// the skip test, but it sets the same three flags with the same meaning. If it does not
        /// return early, it hands on to imbfga.sorcby.
        /// </summary>
        internal static bool rgokou(ulong seed, string text, imbfpe context, out string message)
        {
            message = null;
            int hash = default;
            seed %= (ulong)imbfrd.jichoq(260);

            int state = imbfrd.jichoq(656);
            bool forward = false, skipXor = false, picked = false;
            while (!picked)
            {
                state ^= imbfrd.jichoq(34);
                switch (state)
                {
                    case 111:
                        // This case only redirects: the looked-up value becomes the next state,
                        // which the loop XORs again on its next pass.
                        state = imbfrd.jichoq(0);
                        break;
                    case 112:
                        if (seed >= (ulong)imbfrd.jichoq(261))
                        {
                            forward = true;
                            picked = true;
                            break;
                        }

                        state = 30;
                        break;
                    case 113:
                        if (seed % (ulong)imbfrd.jichoq(262) >= (ulong)imbfrd.jichoq(48))
                        {
                            skipXor = true;
                            picked = true;
                            break;
                        }

                        state = 29;
                        break;
                    case 114:
                        picked = true;
                        break;
                    default:
                        state = imbfrd.jichoq(656);
                        break;
                }
            }

            if (!forward)
            {
                if (!skipXor)
                {
                    // The XOR runs only when the remainder test did not set skipXor; a seed at or
                    // above the forward bound never reaches this line.
                    seed ^= (ulong)imbfrd.jichoq(263);
                }

                ulong remainder = seed % (ulong)imbfrd.jichoq(264);
                int step = imbfrd.jichoq(7);
                bool done = false;
                while (!done)
                {
                    step ^= imbfrd.jichoq(583);
                    switch (step)
                    {
                        case 116:
                            // Here the length test is the first case in the loop. hash still holds
                            // 0 until case 118 runs, so if this case came first it would measure
                            // "0", which is 1 character, plus the suffix.
                            if (string.Concat(hash.ToString(), imbfrc.jichon(8100)).ToArray().Count()
                                >= imbfrd.jichoq(6))
                            {
                                done = true;
                                break;
                            }

                            step = 7;
                            break;
                        case 117:
                            message = string.Format(imbfrc.jichon(8090), seed);
                            step = 10;
                            break;
                        case 118:
                            hash = remainder.ToString(imbfrc.jichon(8077)).GetHashCode();
                            step = 6;
                            break;
                        case 119:
                            step = 5;
                            break;
                        case 120:
                            message.Substring(imbfrd.jichoq(0), message.Length - imbfrd.jichoq(1));
                            step = imbfrd.jichoq(14);
                            break;
                        case 121:
                            // Early return of this link. Because the out message was reset to null
                            // at the top, a message from an earlier link is not carried through.
                            return imbfrd.jichoq(0) != 0;
                        default:
                            step = imbfrd.jichoq(7);
                            break;
                    }
                }
            }

            return imbfga.sorcby(seed, text, context, out message);
        }
    }

    internal static class imbfga
    {
        /// <summary>
        /// Fourth bool link. Its start value comes from imbfeh.agqpfo and its labels are negative,
        /// but it follows the same reduce, choose, XOR and test sequence before it calls
        /// imbfgb.vxoqvh.
        /// </summary>
        internal static bool sorcby(ulong seed, string text, imbfpe context, out string message)
        {
            message = null;
            int hash = default;
            seed %= (ulong)imbfrd.jichoq(265);

            int state = imbfeh.agqpfo(105);
            bool forward = false, skipXor = false, picked = false;
            while (!picked)
            {
                // The mask and the start value together must land on one of the four negative
                // labels, or the default branch keeps resetting state.
                state ^= imbfrd.jichoq(884);
                switch (state)
                {
                    case -112:
                        if (seed % (ulong)imbfrd.jichoq(267) >= (ulong)imbfrd.jichoq(14))
                        {
                            skipXor = true;
                            picked = true;
                            break;
                        }

                        state = -2;
                        break;
                    case -111:
                        if (seed >= (ulong)imbfrd.jichoq(266))
                        {
                            forward = true;
                            picked = true;
                            break;
                        }

                        state = -3;
                        break;
                    case -110:
                        // This case sends state through imbfoq.gwvfer, so which case comes next
                        // depends on that lookup's result.
                        state = imbfoq.gwvfer(102);
                        break;
                    case -109:
                        picked = true;
                        break;
                    default:
                        state = imbfeh.agqpfo(105);
                        break;
                }
            }

            if (!forward)
            {
                if (!skipXor)
                {
                    seed ^= (ulong)imbfrd.jichoq(268);
                }

                // The remainder feeds only the hash computation in case 115. It is never passed
                // on, so the next link receives the seed, not the remainder.
                ulong remainder = seed % (ulong)imbfrd.jichoq(269);
                int step = imbfrd.jichoq(8);
                bool done = false;
                while (!done)
                {
                    step ^= imbfrd.jichoq(836);
                    switch (step)
                    {
                        case 113:
                            step = 7;
                            break;
                        case 114:
                            message = string.Format(imbfrc.jichon(8070), seed);
                            step = 3;
                            break;
                        case 115:
                            hash = remainder.ToString(imbfrc.jichon(6249)).GetHashCode();
                            step = 2;
                            break;
                        case 116:
                            if (string.Concat(hash.ToString(), imbfrc.jichon(6251)).ToArray().Count()
                                >= imbfrd.jichoq(6))
                            {
                                done = true;
                                break;
                            }

                            step = 4;
                            break;
                        case 117:
                            message.Substring(imbfrd.jichoq(0), message.Length - imbfrd.jichoq(1));
                            step = 0;
                            break;
                        case 118:
                            // Early return with imbfrd.jichoq(0) != 0. If this happens, vxoqvh and
                            // its time-based logic do not run.
                            return imbfrd.jichoq(0) != 0;
                        default:
                            step = imbfrd.jichoq(8);
                            break;
                    }
                }
            }

            return imbfgb.vxoqvh(seed, text, context, out message);
        }
    }

    internal static class imbfgb
    {
        /// <summary>
        /// The flag stays false until a call to vxoqvh finds a match. After that, each later call
        /// skips the comparison and goes straight into the dispatcher loop, because vxoqvh only
        /// re-evaluates the flag while it is false.
        /// </summary>
        internal static bool icimtn;

        /// <summary>
        /// Last bool link shown here. It mixes the current time into the seed, may set the static
        /// flag, and then either loops until its inner switch returns or passes text and context to
        /// imbfnf.rhccjt.
        /// </summary>
        internal static bool vxoqvh(ulong seed, string text, imbfpe context, out string message)
        {
            message = null;
            // Adds the local clock's current millisecond, which ranges from 0 to 999, so two calls
            // with the same seed can produce different strings. For example, seed 12 at
            // millisecond 345 becomes 357.
            seed += (ulong)DateTime.Now.Millisecond;
            // combined is the decimal seed followed by text and context rendered through a
            // looked-up format string. string.Format renders a null argument as an empty string.
            string combined = seed.ToString() + string.Format(imbfrc.jichon(6235), text, context);

            // The comparison is made only while the flag is false, so a true value persists for
            // later calls.
            if ((icimtn ? 1 : 0) == 0)
            {
                // The flag becomes true only if combined matches the seed formatted with a second
                // looked-up format string.
                icimtn = combined == seed.ToString(imbfrc.jichon(6210));
            }

            // When the flag is true, the method never reaches the final call. Instead it loops
            // until the inner switch reaches case 118.
            if (icimtn)
            {
                int step = imbfrd.jichoq(67);
                int dispatch = -25;

                // This loop has no break, so its only way out is the return inside the nested
                // switch. The values of dispatch and step must therefore eventually lead there.
                while (true)
                {
                    // dispatch is XORed with a fixed mask on each pass. Case -107 runs one step of
                    // the inner switch, while the other cases only re-route dispatch or step.
                    dispatch ^= imbfrd.jichoq(558);
                    switch (dispatch)
                    {
                        case -109:
                            step = imbfrd.jichoq(67);
                            dispatch = -25;
                            break;
                        case -108:
                            dispatch = -27;
                            break;
                        case -107:
                        {
                            bool handled = true;
                            // The inner switch reads step directly, without XOR. When a case
                            // handles it, the step is XORed afterwards, so the next visit sees a
                            // transformed value.
                            switch (step)
                            {
                                case 115:
                                    message.Substring(imbfrd.jichoq(0), message.Length - imbfrd.jichoq(1));
                                    step = 24;
                                    break;
                                case 116:
                                    // Only this path assigns message, formatting it from context.
                                    // If case 118 is reached before it, the method returns with
                                    // message still null.
                                    message = string.Format(imbfrc.jichon(6214), context);
                                    step = 29;
                                    break;
                                case 117:
                                    step = imbfrd.jichoq(499);
                                    break;
                                case 118:
                                    // The only return in the loop. It yields imbfrd.jichoq(1) !=
                                    // 0, and the chain call below is skipped.
                                    return imbfrd.jichoq(1) != 0;
                                default:
                                    // An unmatched step makes handled false, which sends dispatch
                                    // somewhere else via imbfqj.uhcbvp without XORing step.
                                    handled = false;
                                    break;
                            }

                            if (handled)
                            {
                                // After a handled step, step is XORed with the same mask that case
                                // -106 uses, and dispatch is routed through imbfoq.gwvfer(118).
                                step ^= imbfrd.jichoq(1086);
                                dispatch = imbfoq.gwvfer(118);
                            }
                            else
                            {
                                dispatch = imbfqj.uhcbvp(84);
                            }

                            break;
                        }
                        case -106:
                            // Applies the same step XOR and re-routing as a handled step, without
                            // running any step.
                            step ^= imbfrd.jichoq(1086);
                            dispatch = imbfoq.gwvfer(118);
                            break;
                        default:
                            dispatch = imbfoq.gwvfer(118);
                            break;
                    }
                }
            }

            // With the flag false, only text, context and message are passed on. The seed,
            // including the added millisecond, goes no further.
            return imbfnf.rhccjt(text, context, out message);
        }
    }

    internal static class imbfgc
    {
        /// <summary>
        /// Entry point of the void chain. It does not take a seed from the caller; it starts from
        /// the fixed lookup imbfrd.jichoq(270) and passes text and context along. Nothing is
        /// returned, so any effect comes from the links it calls.
        /// </summary>
        public static void xjrhdu(string text, imbfpe context)
        {
            ulong seed = (ulong)imbfrd.jichoq(270);
            imbfgd.wqyukj(seed, text, context);
        }
    }

    internal static class imbfgd
    {
        /// <summary>
        /// First void link. It runs the same reduce-and-choose loop as the bool chain, but without
        /// a message. Its second loop can only set done or return, and finishing normally hands the
        /// seed to imbfge.evxqor.
        /// </summary>
        internal static void wqyukj(ulong seed, string text, imbfpe context)
        {
            // hash starts at 0. A length test that runs before the hash case therefore measures
            // the one-character text "0" plus the suffix.
            int hash = default;
            seed %= (ulong)imbfrd.jichoq(271);

            int state = imbfqj.uhcbvp(79);
            bool forward = false, skipXor = false, picked = false;
            while (!picked)
            {
                state ^= imbfrd.jichoq(836);
                switch (state)
                {
                    case -113:
                        // This skip test uses imbfrd.jichoq(120) as its divisor, a lookup index
                        // outside the consecutive range that the link's other divisors use.
                        if (seed % (ulong)imbfrd.jichoq(120) >= (ulong)imbfrd.jichoq(8))
                        {
                            skipXor = true;
                            picked = true;
                            break;
                        }

                        state = -28;
                        break;
                    case -112:
                        state = -26;
                        break;
                    case -111:
                        if (seed >= (ulong)imbfrd.jichoq(272))
                        {
                            forward = true;
                            picked = true;
                            break;
                        }

                        // A failed forward test re-routes state through imbfdp.iuugxj. The loop
                        // then continues until a deciding case is reached.
                        state = imbfdp.iuugxj(90);
                        break;
                    case -110:
                        picked = true;
                        break;
                    default:
                        state = imbfqj.uhcbvp(79);
                        break;
                }
            }

            if (!forward)
            {
                if (!skipXor)
                {
                    seed ^= (ulong)imbfrd.jichoq(273);
                }

                ulong remainder = seed % (ulong)imbfrd.jichoq(274);
                int step = imbfdp.iuugxj(97);
                bool done = false;
                while (!done)
                {
                    step ^= imbfrd.jichoq(558);
                    switch (step)
                    {
                        case -111:
                            hash = remainder.ToString(imbfrc.jichon(6186)).GetHashCode();
                            step = -29;
                            break;
                        case -110:
                            if (string.Concat(hash.ToString(), imbfrc.jichon(6188)).ToArray().Count()
                                >= imbfrd.jichoq(6))
                            {
                                done = true;
                                break;
                            }

                            step = -27;
                            break;
                        case -109:
                            step = -30;
                            break;
                        case -108:
                            // Returning here ends the void chain for this call, so evxqor and all
                            // the links after it are skipped.
                            return;
                        default:
                            step = imbfdp.iuugxj(97);
                            break;
                    }
                }
            }

            // Reached when forward was set, or when the second loop finished through done. It
            // passes the possibly XORed seed on.
            imbfge.evxqor(seed, text, context);
        }
    }

    internal static class imbfge
    {
        /// <summary>
        /// Void link that follows the same pattern. Its start value comes from imbfoq.gwvfer and it
        /// uses a small XOR mask; if it does not return early, it calls imbfgf.jykhhb.
        /// </summary>
        internal static void evxqor(ulong seed, string text, imbfpe context)
        {
            int hash = default;
            seed %= (ulong)imbfrd.jichoq(275);

            int state = imbfoq.gwvfer(115);
            bool forward = false, skipXor = false, picked = false;
            while (!picked)
            {
                // With a small mask, each XOR flips only low bits of state. The start value must
                // already sit near the negative case labels for the loop to reach one of them.
                state ^= imbfrd.jichoq(33);
                switch (state)
                {
                    case -112:
                        state = -29;
                        break;
                    case -111:
                        if (seed % (ulong)imbfrd.jichoq(277) >= (ulong)imbfrd.jichoq(43))
                        {
                            skipXor = true;
                            picked = true;
                            break;
                        }

                        state = -32;
                        break;
                    case -110:
                        if (seed >= (ulong)imbfrd.jichoq(276))
                        {
                            forward = true;
                            picked = true;
                            break;
                        }

                        state = -30;
                        break;
                    case -109:
                        picked = true;
                        break;
                    default:
                        state = imbfoq.gwvfer(115);
                        break;
                }
            }

            if (!forward)
            {
                if (!skipXor)
                {
                    seed ^= (ulong)imbfrd.jichoq(278);
                }

                // The divisor here is a different lookup from the one used for the reduction at
                // the top, so the remainder is not simply the seed.
                ulong remainder = seed % (ulong)imbfrd.jichoq(279);
                int step = imbfrd.jichoq(0);
                bool done = false;
                while (!done)
                {
                    step ^= imbfrd.jichoq(1087);
                    switch (step)
                    {
                        case 118:
                            step = 1;
                            break;
                        case 119:
                            hash = remainder.ToString(imbfrc.jichon(6172)).GetHashCode();
                            step = 15;
                            break;
                        case 120:
                            if (string.Concat(hash.ToString(), imbfrc.jichon(6174)).ToArray().Count()
                                >= imbfrd.jichoq(6))
                            {
                                done = true;
                                break;
                            }

                            // A short length sends step back through a lookup, and the loop keeps
                            // cycling until either done is set or case 121 returns.
                            step = imbfrd.jichoq(16);
                            break;
                        case 121:
                            // Early return of this link. Like the others in the void chain, it
                            // returns silently with no value or message.
                            return;
                        default:
                            step = imbfrd.jichoq(0);
                            break;
                    }
                }
            }

            imbfgf.jykhhb(seed, text, context);
        }
    }

    internal static class imbfgf
    {
        /// <summary>
        /// Void link whose first loop starts from imbfqj.uhcbvp and whose remainder test comes
        /// first. If it does not return early, it calls imbfgg.jjaumi.
        /// </summary>
        internal static void jykhhb(ulong seed, string text, imbfpe context)
        {
            int hash = default;
            seed %= (ulong)imbfrd.jichoq(280);

            int state = imbfqj.uhcbvp(89);
            bool forward = false, skipXor = false, picked = false;
            while (!picked)
            {
                state ^= imbfrd.jichoq(1087);
                switch (state)
                {
                    case -116:
                        if (seed % (ulong)imbfrd.jichoq(282) >= (ulong)imbfrd.jichoq(12))
                        {
                            skipXor = true;
                            picked = true;
                            break;
                        }

                        // When the remainder is below the threshold, the next state comes from
                        // imbfdp.iuugxj rather than a literal.
                        state = imbfdp.iuugxj(104);
                        break;
                    case -115:
                        if (seed >= (ulong)imbfrd.jichoq(281))
                        {
                            forward = true;
                            picked = true;
                            break;
                        }

                        state = -5;
                        break;
                    case -114:
                        state = -7;
                        break;
                    case -113:
                        picked = true;
                        break;
                    default:
                        state = imbfqj.uhcbvp(89);
                        break;
                }
            }

            if (!forward)
            {
                if (!skipXor)
                {
                    seed ^= (ulong)imbfrd.jichoq(283);
                }

                // The remainder is computed once and reused by the hash case however many times
                // the loop passes through it.
                ulong remainder = seed % (ulong)imbfrd.jichoq(284);
                int step = imbfqj.uhcbvp(79);
                bool done = false;
                while (!done)
                {
                    step ^= imbfrd.jichoq(558);
                    switch (step)
                    {
                        case -108:
                            if (string.Concat(hash.ToString(), imbfrc.jichon(6158)).ToArray().Count()
                                >= imbfrd.jichoq(6))
                            {
                                done = true;
                                break;
                            }

                            step = -26;
                            break;
                        case -107:
                            // A pure redirect: this case changes step without touching hash, so
                            // the length test reads whatever hash already holds.
                            step = imbfoq.gwvfer(118);
                            break;
                        case -106:
                            hash = remainder.ToString(imbfrc.jichon(6151)).GetHashCode();
                            step = -27;
                            break;
                        case -105:
                            // Returning here stops the chain before jjaumi.
                            return;
                        default:
                            step = imbfqj.uhcbvp(79);
                            break;
                    }
                }
            }

            imbfgg.jjaumi(seed, text, context);
        }
    }

    internal static class imbfgg
    {
        /// <summary>
        /// Void link with positive case labels. It checks the forward bound before the skip
        /// threshold and hands on to imbfgh.ootnrp.
        /// </summary>
        internal static void jjaumi(ulong seed, string text, imbfpe context)
        {
            int hash = default;
            seed %= (ulong)imbfrd.jichoq(285);

            // The start value and the default branch share the same lookup, so a reset always
            // replays the loop from its initial state.
            int state = imbfrd.jichoq(481);
            bool forward = false, skipXor = false, picked = false;
            while (!picked)
            {
                state ^= imbfrd.jichoq(34);
                switch (state)
                {
                    case 113:
                        state = 30;
                        break;
                    case 114:
                        if (seed >= (ulong)imbfrd.jichoq(286))
                        {
                            forward = true;
                            picked = true;
                            break;
                        }

                        // A failed forward test loads the next state from a large lookup index.
                        // The following XOR must map that value onto one of the four labels.
                        state = imbfrd.jichoq(1061);
                        break;
                    case 115:
                        if (seed % (ulong)imbfrd.jichoq(287) >= (ulong)imbfrd.jichoq(14))
                        {
                            skipXor = true;
                            picked = true;
                            break;
                        }

                        state = 27;
                        break;
                    case 116:
                        picked = true;
                        break;
                    default:
                        state = imbfrd.jichoq(481);
                        break;
                }
            }

            if (!forward)
            {
                if (!skipXor)
                {
                    seed ^= (ulong)imbfrd.jichoq(288);
                }

                ulong remainder = seed % (ulong)imbfrd.jichoq(289);
                int step = imbfdp.iuugxj(104);
                bool done = false;
                while (!done)
                {
                    step ^= imbfrd.jichoq(836);
                    switch (step)
                    {
                        case -115:
                            step = -5;
                            break;
                        case -114:
                            // hash depends only on the remainder and the format string, not on
                            // text or context, which this link passes through untouched.
                            hash = remainder.ToString(imbfrc.jichon(6384)).GetHashCode();
                            step = -7;
                            break;
                        case -113:
                            if (string.Concat(hash.ToString(), imbfrc.jichon(6386)).ToArray().Count()
                                >= imbfrd.jichoq(6))
                            {
                                done = true;
                                break;
                            }

                            step = -26;
                            break;
                        case -112:
                            // Early return; ootnrp and the rest of the chain do not run.
                            return;
                        default:
                            step = imbfdp.iuugxj(104);
                            break;
                    }
                }
            }

            imbfgh.ootnrp(seed, text, context);
        }
    }

    internal static class imbfgh
    {
        /// <summary>
        /// Void link that places its forward test in the first case label. Apart from that it works
        /// like the earlier links, and it hands on to imbfgi.xnmibp.
        /// </summary>
        internal static void ootnrp(ulong seed, string text, imbfpe context)
        {
            int hash = default;
            seed %= (ulong)imbfrd.jichoq(290);

            int state = imbfoq.gwvfer(115);
            bool forward = false, skipXor = false, picked = false;
            while (!picked)
            {
                state ^= imbfrd.jichoq(884);
                switch (state)
                {
                    case -116:
                        // Seeds already reduced below this bound skip the forward path. The bound
                        // and the reduction divisor come from different lookups, so either outcome
                        // can occur.
                        if (seed >= (ulong)imbfrd.jichoq(291))
                        {
                            forward = true;
                            picked = true;
                            break;
                        }

                        state = imbfoq.gwvfer(113);
                        break;
                    case -115:
                        state = -32;
                        break;
                    case -114:
                        if (seed % (ulong)imbfrd.jichoq(292) >= (ulong)imbfrd.jichoq(43))
                        {
                            skipXor = true;
                            picked = true;
                            break;
                        }

                        state = -30;
                        break;
                    case -113:
                        picked = true;
                        break;
                    default:
                        state = imbfoq.gwvfer(115);
                        break;
                }
            }

            if (!forward)
            {
                if (!skipXor)
                {
                    seed ^= (ulong)imbfrd.jichoq(293);
                }

                // The remainder divisor is a fresh lookup, separate from both the reduction and
                // the skip test above.
                ulong remainder = seed % (ulong)imbfrd.jichoq(294);
                int step = imbfrd.jichoq(5);
                bool done = false;
                while (!done)
                {
                    step ^= imbfrd.jichoq(1087);
                    switch (step)
                    {
                        case 116:
                            // The length test compares the hash text plus a suffix against the
                            // same imbfrd.jichoq(6) limit that every link in this chain uses.
                            if (string.Concat(hash.ToString(), imbfrc.jichon(6370)).ToArray().Count()
                                >= imbfrd.jichoq(6))
                            {
                                done = true;
                                break;
                            }

                            step = 0;
                            break;
                        case 117:
                            hash = remainder.ToString(imbfrc.jichon(6363)).GetHashCode();
                            step = 3;
                            break;
                        case 118:
                            step = imbfrd.jichoq(1);
                            break;
                        case 119:
                            // Early return; xnmibp and everything after it are skipped.
                            return;
                        default:
                            step = imbfrd.jichoq(5);
                            break;
                    }
                }
            }

            imbfgi.xnmibp(seed, text, context);
        }
    }

    internal static class imbfgi
    {
        /// <summary>
        /// Void link whose first loop uses the largest mask seen in the first chain. It calls
        /// imbfgj.lcwctm once its second phase finishes or is skipped.
        /// </summary>
        internal static void xnmibp(ulong seed, string text, imbfpe context)
        {
            int hash = default;
            seed %= (ulong)imbfrd.jichoq(295);

            int state = imbfoq.gwvfer(102);
            bool forward = false, skipXor = false, picked = false;
            while (!picked)
            {
                state ^= imbfrd.jichoq(990);
                switch (state)
                {
                    case -114:
                        // This skip threshold is imbfrd.jichoq(5); as in the other links, a
                        // remainder at or above it keeps the seed from being XORed.
                        if (seed % (ulong)imbfrd.jichoq(297) >= (ulong)imbfrd.jichoq(5))
                        {
                            skipXor = true;
                            picked = true;
                            break;
                        }

                        state = -31;
                        break;
                    case -113:
                        if (seed >= (ulong)imbfrd.jichoq(296))
                        {
                            forward = true;
                            picked = true;
                            break;
                        }

                        state = -2;
                        break;
                    case -112:
                        state = -32;
                        break;
                    case -111:
                        picked = true;
                        break;
                    default:
                        state = imbfoq.gwvfer(102);
                        break;
                }
            }

            if (!forward)
            {
                if (!skipXor)
                {
                    seed ^= (ulong)imbfrd.jichoq(298);
                }

                // The remainder used for hashing is taken from the seed after the optional XOR, so
                // the skip choice affects the hash as well as the seed passed on.
                ulong remainder = seed % (ulong)imbfrd.jichoq(299);
                int step = imbfrd.jichoq(1);
                bool done = false;
                while (!done)
                {
                    step ^= imbfrd.jichoq(1020);
                    switch (step)
                    {
                        case 116:
                            // This case overwrites hash, so any value from an earlier pass through
                            // the loop is discarded.
                            hash = remainder.ToString(imbfrc.jichon(6356)).GetHashCode();
                            step = 0;
                            break;
                        case 117:
                            if (string.Concat(hash.ToString(), imbfrc.jichon(6358)).ToArray().Count()
                                >= imbfrd.jichoq(6))
                            {
                                done = true;
                                break;
                            }

                            step = 2;
                            break;
                        case 118:
                            step = imbfrd.jichoq(6);
                            break;
                        case 119:
                            // Early return; lcwctm is not called for this call.
                            return;
                        default:
                            step = imbfrd.jichoq(1);
                            break;
                    }
                }
            }

            imbfgj.lcwctm(seed, text, context);
        }
    }

    internal static class imbfgj
    {
        /// <summary>
        /// Void link whose skip test reuses the divisor imbfrd.jichoq(58), which ndotco also uses.
        /// If it does not return early, it calls imbfgk.seyykf.
        /// </summary>
        internal static void lcwctm(ulong seed, string text, imbfpe context)
        {
            int hash = default;
            seed %= (ulong)imbfrd.jichoq(300);

            int state = imbfrd.jichoq(656);
            bool forward = false, skipXor = false, picked = false;
            while (!picked)
            {
                // The XOR mask used here also serves as the step mask in vxoqvh. Each loop still
                // has its own start value and case labels.
                state ^= imbfrd.jichoq(1086);
                switch (state)
                {
                    case 113:
                        if (seed >= (ulong)imbfrd.jichoq(301))
                        {
                            forward = true;
                            picked = true;
                            break;
                        }

                        state = imbfrd.jichoq(481);
                        break;
                    case 114:
                        state = 28;
                        break;
                    case 115:
                        // A remainder modulo the divisor is always smaller than that divisor. The
                        // test can only pass if the threshold from imbfrd.jichoq(28) is below it.
                        if (seed % (ulong)imbfrd.jichoq(58) >= (ulong)imbfrd.jichoq(28))
                        {
                            skipXor = true;
                            picked = true;
                            break;
                        }

                        state = 26;
                        break;
                    case 116:
                        picked = true;
                        break;
                    default:
                        state = imbfrd.jichoq(656);
                        break;
                }
            }

            if (!forward)
            {
                if (!skipXor)
                {
                    seed ^= (ulong)imbfrd.jichoq(302);
                }

                ulong remainder = seed % (ulong)imbfrd.jichoq(303);
                int step = imbfeh.agqpfo(105);
                bool done = false;
                while (!done)
                {
                    step ^= imbfrd.jichoq(990);
                    switch (step)
                    {
                        case -117:
                            // Re-routes step through imbfqj.uhcbvp, so the case reached next
                            // depends on that lookup.
                            step = imbfqj.uhcbvp(87);
                            break;
                        case -116:
                            hash = remainder.ToString(imbfrc.jichon(6342)).GetHashCode();
                            step = -3;
                            break;
                        case -115:
                            if (string.Concat(hash.ToString(), imbfrc.jichon(6328)).ToArray().Count()
                                >= imbfrd.jichoq(6))
                            {
                                done = true;
                                break;
                            }

                            step = -2;
                            break;
                        case -114:
                            // Early return stops the chain before seyykf.
                            return;
                        default:
                            step = imbfeh.agqpfo(105);
                            break;
                    }
                }
            }

            imbfgk.seyykf(seed, text, context);
        }
    }

    internal static class imbfgk
    {
        /// <summary>
        /// Void link that starts its first loop from imbfqj.uhcbvp and checks the skip condition
        /// first. It calls imbfgl.nrxvni unless its second loop returns.
        /// </summary>
        internal static void seyykf(ulong seed, string text, imbfpe context)
        {
            int hash = default;
            seed %= (ulong)imbfrd.jichoq(304);

            int state = imbfqj.uhcbvp(86);
            bool forward = false, skipXor = false, picked = false;
            while (!picked)
            {
                state ^= imbfrd.jichoq(558);
                switch (state)
                {
                    case -110:
                        if (seed % (ulong)imbfrd.jichoq(306) >= (ulong)imbfrd.jichoq(8))
                        {
                            skipXor = true;
                            picked = true;
                            break;
                        }

                        // A low remainder leads to a state computed by imbfoq.gwvfer. Because the
                        // next pass XORs that value, the loop moves on to another case.
                        state = imbfoq.gwvfer(118);
                        break;
                    case -109:
                        state = -30;
                        break;
                    case -108:
                        if (seed >= (ulong)imbfrd.jichoq(305))
                        {
                            forward = true;
                            picked = true;
                            break;
                        }

                        state = -29;
                        break;
                    case -107:
                        picked = true;
                        break;
                    default:
                        state = imbfqj.uhcbvp(86);
                        break;
                }
            }

            if (!forward)
            {
                if (!skipXor)
                {
                    seed ^= (ulong)imbfrd.jichoq(307);
                }

                // The remainder is computed after the optional XOR, just as in the other links.
                // Only hash uses it.
                ulong remainder = seed % (ulong)imbfrd.jichoq(308);
                int step = imbfdp.iuugxj(94);
                bool done = false;
                while (!done)
                {
                    step ^= imbfrd.jichoq(990);
                    switch (step)
                    {
                        case -116:
                            step = -4;
                            break;
                        case -115:
                            hash = remainder.ToString(imbfrc.jichon(6312)).GetHashCode();
                            step = -2;
                            break;
                        case -114:
                            if (string.Concat(hash.ToString(), imbfrc.jichon(6314)).ToArray().Count()
                                >= imbfrd.jichoq(6))
                            {
                                done = true;
                                break;
                            }

                            // When the length test fails, step is reloaded from a lookup and the
                            // loop keeps cycling until done or the return case is reached.
                            step = imbfoq.gwvfer(102);
                            break;
                        case -113:
                            // Early return; nrxvni is not reached.
                            return;
                        default:
                            step = imbfdp.iuugxj(94);
                            break;
                    }
                }
            }

            imbfgl.nrxvni(seed, text, context);
        }
    }

    internal static class imbfgl
    {
        /// <summary>
        /// Void link whose first loop starts at imbfrd.jichoq(1) and checks the forward bound
        /// first. Its second-phase labels run from 108 to 111, and it hands on to imbfgm.ndotco.
        /// </summary>
        internal static void nrxvni(ulong seed, string text, imbfpe context)
        {
            int hash = default;
            seed %= (ulong)imbfrd.jichoq(309);

            int state = imbfrd.jichoq(1);
            bool forward = false, skipXor = false, picked = false;
            while (!picked)
            {
                state ^= imbfrd.jichoq(583);
                switch (state)
                {
                    case 115:
                        if (seed >= (ulong)imbfrd.jichoq(310))
                        {
                            forward = true;
                            picked = true;
                            break;
                        }

                        // A failed forward test loads state from imbfrd.jichoq(4). The next XOR
                        // must turn that into one of the labels from 115 to 118.
                        state = imbfrd.jichoq(4);
                        break;
                    case 116:
                        if (seed % (ulong)imbfrd.jichoq(311) >= (ulong)imbfrd.jichoq(28))
                        {
                            skipXor = true;
                            picked = true;
                            break;
                        }

                        state = 4;
                        break;
                    case 117:
                        state = 7;
                        break;
                    case 118:
                        picked = true;
                        break;
                    default:
                        state = imbfrd.jichoq(1);
                        break;
                }
            }

            if (!forward)
            {
                if (!skipXor)
                {
                    seed ^= (ulong)imbfrd.jichoq(312);
                }

                ulong remainder = seed % (ulong)imbfrd.jichoq(313);
                int step = imbfrd.jichoq(481);
                bool done = false;
                while (!done)
                {
                    step ^= imbfrd.jichoq(990);
                    switch (step)
                    {
                        case 108:
                            step = 28;
                            break;
                        case 109:
                            hash = remainder.ToString(imbfrc.jichon(6307)).GetHashCode();
                            // After hashing, step is reloaded from a lookup instead of a literal.
                            // Which case follows, the length test or another, depends on that
                            // lookup.
                            step = imbfrd.jichoq(487);
                            break;
                        case 110:
                            if (string.Concat(hash.ToString(), imbfrc.jichon(6311)).ToArray().Count()
                                >= imbfrd.jichoq(6))
                            {
                                done = true;
                                break;
                            }

                            step = 31;
                            break;
                        case 111:
                            // Early return ends the chain here, so ndotco is not reached.
                            return;
                        default:
                            step = imbfrd.jichoq(481);
                            break;
                    }
                }
            }

            imbfgm.ndotco(seed, text, context);
        }
    }

    internal static class imbfgm
    {
        /// <summary>
        /// Last void link in this document. It uses a small first-loop mask and the skip divisor
        /// imbfrd.jichoq(58), and it passes the seed to imbfgn.yhshqw unless its second loop
        /// returns.
        /// </summary>
        internal static void ndotco(ulong seed, string text, imbfpe context)
        {
            int hash = default;
            seed %= (ulong)imbfrd.jichoq(314);

            int state = imbfdp.iuugxj(104);
            bool forward = false, skipXor = false, picked = false;
            while (!picked)
            {
                state ^= imbfrd.jichoq(32);
                switch (state)
                {
                    case -109:
                        // The skip test shares the divisor lookup with lcwctm but uses a different
                        // threshold, imbfrd.jichoq(7), so the two links can decide differently for
                        // the same seed.
                        if (seed % (ulong)imbfrd.jichoq(58) >= (ulong)imbfrd.jichoq(7))
                        {
                            skipXor = true;
                            picked = true;
                            break;
                        }

                        state = -6;
                        break;
                    case -108:
                        if (seed >= (ulong)imbfrd.jichoq(315))
                        {
                            forward = true;
                            picked = true;
                            break;
                        }

                        state = imbfoq.gwvfer(102);
                        break;
                    case -107:
                        state = -7;
                        break;
                    case -106:
                        picked = true;
                        break;
                    default:
                        state = imbfdp.iuugxj(104);
                        break;
                }
            }

            if (!forward)
            {
                if (!skipXor)
                {
                    seed ^= (ulong)imbfrd.jichoq(316);
                }

                // The remainder divisor comes from yet another lookup, and the value is used only
                // for the hash in case -114.
                ulong remainder = seed % (ulong)imbfrd.jichoq(317);
                int step = imbfdp.iuugxj(104);
                bool done = false;
                while (!done)
                {
                    step ^= imbfrd.jichoq(836);
                    switch (step)
                    {
                        case -116:
                            step = -6;
                            break;
                        case -115:
                            if (string.Concat(hash.ToString(), imbfrc.jichon(6292)).ToArray().Count()
                                >= imbfrd.jichoq(6))
                            {
                                done = true;
                                break;
                            }

                            // A failed length test routes step through imbfdp.iuugxj. The
                            // following XOR then picks the next case.
                            step = imbfdp.iuugxj(90);
                            break;
                        case -114:
                            hash = remainder.ToString(imbfrc.jichon(6282)).GetHashCode();
                            step = -5;
                            break;
                        case -113:
                            // Early return ends the void chain before yhshqw, so nothing further
                            // runs for this call.
                            return;
                        default:
                            step = imbfdp.iuugxj(104);
                            break;
                    }
                }
            }

            // Finishing normally passes the final seed, together with the original text and
            // context, to imbfgn.yhshqw.
            imbfgn.yhshqw(seed, text, context);
        }
    }
}
