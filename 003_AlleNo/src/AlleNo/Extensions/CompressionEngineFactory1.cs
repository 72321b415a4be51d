/*
 * Starts a second, void chain over a key and context from a fixed seed, runs it through five
 * stages, and then hands the final seed to epdfbz.txsgsn. Each stage reduces the seed by a modulo
 * and routes through an XOR-dispatched loop that may mark the seed for mixing or forwarding.
 * Unless the seed is forwarded, the stage may XOR it and run a second loop. A bare return in that
 * second loop ends the whole chain silently, so the final handoff happens only when every stage
 * forwards. No value or message comes back to the caller.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class ContextCheckEntry
    {
        /// <summary>
        /// Entry point of the chain. The seed is a fixed helper value, so the starting point does
        /// not depend on key or context.
        /// </summary>
        public static void Start(string key, epdflf context)
        {
            // The int is cast straight to ulong, so a negative helper value would become a large
            // seed through sign extension.
            ulong seed = (ulong)epdfne.vyicga(265);
            ContextCheckStage1.Run(seed, key, context);
        }
    }
    internal static class ContextCheckStage1
    {
        /// <summary>
        /// Returns nothing. Its only outcomes are calling stage two or stopping.
        /// </summary>
        internal static void Run(ulong seed, string key, epdflf context)
        {
            int hash = 0;
            // Reduces the seed with a divisor that must be nonzero. Seeds already below the
            // divisor are unchanged.
            seed %= (ulong)(long)epdfne.vyicga(266);
            bool routed = false;
            bool forward = false;
            bool mixSeed = true;
            // The initial state comes from epdeyx while the mask comes from epdfne. If their XOR
            // matches no case, default restores the same value and the loop never ends.
            int state = epdeyx.rbuorz(145);
            while (!routed)
            {
                state ^= epdfne.vyicga(1002);
                switch (state)
                {
                    case -123:
                        // Reaching the remainder threshold ends routing with mixing turned off.
                        if (seed % (ulong)(long)epdfne.vyicga(113) >= (ulong)(long)epdfne.vyicga(8))
                        {
                            mixSeed = false;
                            routed = true;
                        }
                        else
                        {
                            state = -244;
                        }

                        break;

                    case -122:
                        state = -254;
                        break;

                    case -121:
                        // A seed at or above this bound goes to stage two untouched.
                        if (seed >= (ulong)(long)epdfne.vyicga(267))
                        {
                            forward = true;
                            routed = true;
                        }
                        else
                        {
                            // The next state is read from a helper. It is still decoded through
                            // the XOR on the next pass.
                            state = IronXL.Formatting.ConditionalFormattingRule.kmsyxt(130);
                        }

                        break;

                    case -120:
                        routed = true;
                        break;

                    default:
                        state = epdeyx.rbuorz(145);
                        break;
                }
            }

            if (!forward)
            {
                if (mixSeed)
                {
                    // XOR applied only when mixSeed survived the first loop. Sign extension of a
                    // negative mask also changes the upper bits.
                    seed ^= (ulong)epdfne.vyicga(268);
                }

                // bucket exists only to feed the hash.
                ulong bucket = seed % (ulong)(long)epdfne.vyicga(269);
                // The second loop starts from its own helper value and mask. Its exits are
                // forward, which continues the chain, or return, which stops it.
                int step = epdfne.vyicga(1092);
                while (!forward)
                {
                    step ^= epdfne.vyicga(1013);
                    switch (step)
                    {
                        case 128:
                            step = 255;
                            break;

                        case 129:
                            // The character count of hash's decimal text plus a suffix decides
                            // whether the chain continues. For hash 0 the hash text adds exactly
                            // one character.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + epdfnd.vyicfx(45862))) >= epdfne.vyicga(6))
                            {
                                forward = true;
                            }
                            else
                            {
                                step = 252;
                            }

                            break;

                        case 130:
                            // Formats bucket and takes its string hash code. On runtimes with
                            // randomized string hashing, this can differ between process runs.
                            hash = bucket.ToString(epdfnd.vyicfx(45791)).GetHashCode();
                            step = 254;
                            break;

                        case 131:
                            // Stops the whole chain here. Stage two and the final handoff are not
                            // reached.
                            return;

                        default:
                            step = epdfne.vyicga(1092);
                            break;
                    }
                }
            }

            // Passes the reduced and possibly mixed seed to stage two.
            ContextCheckStage2.Run(seed, key, context);
        }
    }
    internal static class ContextCheckStage2
    {
        /// <summary>
        /// Second context stage, with the same shape and its own constants.
        /// </summary>
        internal static void Run(ulong seed, string key, epdflf context)
        {
            int hash = 0;
            // Reduces the seed with this stage's nonzero divisor.
            seed %= (ulong)(long)epdfne.vyicga(270);
            bool routed = false;
            bool forward = false;
            bool mixSeed = true;
            int state = epdfne.vyicga(35);
            while (!routed)
            {
                state ^= epdfne.vyicga(775);
                switch (state)
                {
                    case 142:
                        state = 4;
                        break;

                    case 143:
                        // Remainder test that can leave the seed unmixed.
                        if (seed % (ulong)(long)epdfne.vyicga(272) >= (ulong)(long)epdfne.vyicga(20))
                        {
                            mixSeed = false;
                            routed = true;
                        }
                        else
                        {
                            state = epdfne.vyicga(36);
                        }

                        break;

                    case 144:
                        // Bound check that forwards the seed unchanged to stage three.
                        if (seed >= (ulong)(long)epdfne.vyicga(271))
                        {
                            forward = true;
                            routed = true;
                        }
                        else
                        {
                            state = 5;
                        }

                        break;

                    case 145:
                        routed = true;
                        break;

                    default:
                        state = epdfne.vyicga(35);
                        break;
                }
            }

            if (!forward)
            {
                if (mixSeed)
                {
                    // Conditional XOR of the seed.
                    seed ^= (ulong)epdfne.vyicga(273);
                }

                ulong bucket = seed % (ulong)(long)epdfne.vyicga(274);
                // The second loop's start value comes from epdeyt. Default returns to it, so the
                // first XOR must hit a case.
                int step = epdeyt.vyleen(114);
                while (!forward)
                {
                    step ^= epdfne.vyicga(478);
                    switch (step)
                    {
                        case -142:
                            step = -30;
                            break;

                        case -141:
                            // Length test. On failure the next step comes from a helper value.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + epdfnd.vyicfx(45777))) >= epdfne.vyicga(6))
                            {
                                forward = true;
                            }
                            else
                            {
                                step = epdeyt.vyleen(123);
                            }

                            break;

                        case -140:
                            // Hash of the formatted bucket, read only by the length test.
                            hash = bucket.ToString(epdfnd.vyicfx(45816)).GetHashCode();
                            step = -29;
                            break;

                        case -139:
                            // Silent stop of the chain in stage two.
                            return;

                        default:
                            step = epdeyt.vyleen(114);
                            break;
                    }
                }
            }

            // Forwards to stage three.
            ContextCheckStage3.Run(seed, key, context);
        }
    }
    internal static class ContextCheckStage3
    {
        internal static void Run(ulong seed, string key, epdflf context)
        {
            int hash = 0;
            // Third reduction of the seed.
            seed %= (ulong)(long)epdfne.vyicga(275);
            bool routed = false;
            bool forward = false;
            bool mixSeed = true;
            int state = epdfne.vyicga(0);
            while (!routed)
            {
                state ^= epdfne.vyicga(1100);
                switch (state)
                {
                    case 139:
                        state = 6;
                        break;

                    case 140:
                        // Reaching the remainder threshold disables mixing.
                        if (seed % (ulong)(long)epdfne.vyicga(277) >= (ulong)(long)epdfne.vyicga(16))
                        {
                            mixSeed = false;
                            routed = true;
                        }
                        else
                        {
                            state = 3;
                        }

                        break;

                    case 141:
                        // A seed at or above this bound skips the rest of this stage.
                        if (seed >= (ulong)(long)epdfne.vyicga(276))
                        {
                            forward = true;
                            routed = true;
                        }
                        else
                        {
                            state = 1;
                        }

                        break;

                    case 142:
                        routed = true;
                        break;

                    default:
                        state = epdfne.vyicga(0);
                        break;
                }
            }

            if (!forward)
            {
                if (mixSeed)
                {
                    // XOR applied on the mixing path only.
                    seed ^= (ulong)epdfne.vyicga(278);
                }

                ulong bucket = seed % (ulong)(long)epdfne.vyicga(279);
                int step = epdfne.vyicga(18);
                while (!forward)
                {
                    step ^= epdfne.vyicga(565);
                    switch (step)
                    {
                        case 141:
                            // A passing length test continues to stage four. A failing one hops on
                            // through step 22 after the XOR.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + epdfnd.vyicfx(45811))) >= epdfne.vyicga(6))
                            {
                                forward = true;
                            }
                            else
                            {
                                step = 22;
                            }

                            break;

                        case 142:
                            // Computes hash from bucket's formatted text.
                            hash = bucket.ToString(epdfnd.vyicfx(45802)).GetHashCode();
                            step = 11;
                            break;

                        case 143:
                            step = 9;
                            break;

                        case 144:
                            // Ends the chain without reaching stage four.
                            return;

                        default:
                            step = epdfne.vyicga(18);
                            break;
                    }
                }
            }

            // Forwards to stage four.
            ContextCheckStage4.Run(seed, key, context);
        }
    }
    internal static class ContextCheckStage4
    {
        internal static void Run(ulong seed, string key, epdflf context)
        {
            int hash = 0;
            // Fourth reduction. Each divisor narrows the seeds that the next stage sees.
            seed %= (ulong)(long)epdfne.vyicga(280);
            bool routed = false;
            bool forward = false;
            bool mixSeed = true;
            int state = epdfne.vyicga(34);
            while (!routed)
            {
                state ^= epdfne.vyicga(1101);
                switch (state)
                {
                    case 145:
                        // Remainder test that can turn off mixing.
                        if (seed % (ulong)(long)epdfne.vyicga(282) >= (ulong)(long)epdfne.vyicga(21))
                        {
                            mixSeed = false;
                            routed = true;
                        }
                        else
                        {
                            state = epdfne.vyicga(652);
                        }

                        break;

                    case 146:
                        // Forwards the seed to stage five when it is at or above the bound.
                        if (seed >= (ulong)(long)epdfne.vyicga(281))
                        {
                            forward = true;
                            routed = true;
                        }
                        else
                        {
                            state = 26;
                        }

                        break;

                    case 147:
                        state = 24;
                        break;

                    case 148:
                        routed = true;
                        break;

                    default:
                        state = epdfne.vyicga(34);
                        break;
                }
            }

            if (!forward)
            {
                if (mixSeed)
                {
                    // Conditional XOR of the seed.
                    seed ^= (ulong)epdfne.vyicga(283);
                }

                ulong bucket = seed % (ulong)(long)epdfne.vyicga(284);
                int step = epdfne.vyicga(7);
                while (!forward)
                {
                    step ^= epdfne.vyicga(775);
                    switch (step)
                    {
                        case 141:
                            step = 7;
                            break;

                        case 142:
                            hash = bucket.ToString(epdfnd.vyicfx(45727)).GetHashCode();
                            // After hashing, the next step comes from a helper value rather than a
                            // literal.
                            step = epdfne.vyicga(8);
                            break;

                        case 143:
                            // Length test. Success continues the chain.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + epdfnd.vyicfx(45704))) >= epdfne.vyicga(6))
                            {
                                forward = true;
                            }
                            else
                            {
                                step = 26;
                            }

                            break;

                        case 144:
                            // Silent stop in stage four.
                            return;

                        default:
                            step = epdfne.vyicga(7);
                            break;
                    }
                }
            }

            // Forwards to the last context stage.
            ContextCheckStage5.Run(seed, key, context);
        }
    }
    internal static class ContextCheckStage5
    {
        internal static void Run(ulong seed, string key, epdflf context)
        {
            int hash = 0;
            // Final reduction of the seed before the handoff.
            seed %= (ulong)(long)epdfne.vyicga(285);
            bool routed = false;
            bool forward = false;
            bool mixSeed = true;
            // Both loops in this stage start from the same helper value but use different masks,
            // so they begin on different cases.
            int state = IronXL.Converters.NamespaceDoc.xokyfq(83);
            while (!routed)
            {
                state ^= epdfne.vyicga(1102);
                switch (state)
                {
                    case -135:
                        if (seed % (ulong)(long)epdfne.vyicga(287) >= (ulong)(long)epdfne.vyicga(20))
                        {
                            mixSeed = false;
                            routed = true;
                        }
                        else
                        {
                            state = -12;
                        }

                        break;

                    case -134:
                        state = -14;
                        break;

                    case -133:
                        // A seed at or above this bound goes straight to the final handoff.
                        if (seed >= (ulong)(long)epdfne.vyicga(286))
                        {
                            forward = true;
                            routed = true;
                        }
                        else
                        {
                            state = epdfng.vyichc(84);
                        }

                        break;

                    case -132:
                        routed = true;
                        break;

                    default:
                        state = IronXL.Converters.NamespaceDoc.xokyfq(83);
                        break;
                }
            }

            if (!forward)
            {
                if (mixSeed)
                {
                    // Conditional XOR, which shapes the seed given to epdfbz.txsgsn.
                    seed ^= (ulong)epdfne.vyicga(288);
                }

                ulong bucket = seed % (ulong)(long)epdfne.vyicga(289);
                int step = IronXL.Converters.NamespaceDoc.xokyfq(83);
                while (!forward)
                {
                    step ^= epdfne.vyicga(1101);
                    switch (step)
                    {
                        case -138:
                            // Length test. Passing it leads to the final call.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + epdfnd.vyicfx(45711))) >= epdfne.vyicga(6))
                            {
                                forward = true;
                            }
                            else
                            {
                                step = -14;
                            }

                            break;

                        case -137:
                            step = -4;
                            break;

                        case -136:
                            hash = bucket.ToString(epdfnd.vyicfx(45702)).GetHashCode();
                            step = -3;
                            break;

                        case -135:
                            // Stops before the final call, so epdfbz.txsgsn is not invoked.
                            return;

                        default:
                            step = IronXL.Converters.NamespaceDoc.xokyfq(83);
                            break;
                    }
                }
            }

            // Only reached when all five stages forwarded. The last seed is passed on along with
            // the original key and context.
            epdfbz.txsgsn(seed, key, context);
        }
    }
}
