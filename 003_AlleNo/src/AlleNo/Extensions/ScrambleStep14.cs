/*
 * Reduces the seed by a modulus and then chooses between forwarding, mixing and reducing through
 * an XOR-stepped switch loop. Mixing is one XOR followed by reduction. Reduction is a second
 * stepped loop that hashes the formatted remainder and tests a string length, ending in a return,
 * which stops the chain, or in Forward. When forwarded, the seed, text and context go on to
 * ScrambleStep15.Advance, the last step of this sequence.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ScrambleStep14
    {
        internal static void Advance(ulong seed, string text, kqbkdw context)
        {
            const int Pending = 0, Mix = 1, Reduce = 2, Forward = 3;
            seed %= (ulong)kqbkfv.deqiby(379);
            int outcome = Pending;
            // The starting value comes from kqbkef.logcsf(61), the same source as ScrambleStep12's
            // second loop.
            int state = kqbkef.logcsf(61);
            while (outcome == Pending)
            {
                state ^= kqbkfv.deqiby(202);
                switch (state)
                {
                    case -103:
                        // A seed at or above the bound skips Mix and Reduce. Otherwise state moves
                        // to a value from kqbkfg.yrbxel.
                        if (seed >= (ulong)kqbkfv.deqiby(380))
                            outcome = Forward;
                        else
                            state = kqbkfg.yrbxel(84);
                        break;
                    case -102:
                        state = -3;
                        break;
                    case -101:
                        if (seed % (ulong)kqbkfv.deqiby(381) >= (ulong)kqbkfv.deqiby(4))
                            outcome = Reduce;
                        else
                            state = -5;
                        break;
                    case -100:
                        outcome = Mix;
                        break;
                    default:
                        state = kqbkef.logcsf(61);
                        break;
                }
            }
            if (outcome == Mix)
            {
                seed ^= (ulong)kqbkfv.deqiby(382);
                outcome = Reduce;
            }
            if (outcome == Reduce)
            {
                // The remainder is fixed before the loop starts. None of the loop's cases change
                // it or the seed.
                ulong remainder = seed % (ulong)kqbkfv.deqiby(383);
                int hash = default;
                state = kqbkfv.deqiby(7);
                while (outcome == Reduce)
                {
                    state ^= kqbkfv.deqiby(485);
                    switch (state)
                    {
                        case 103:
                            hash = remainder.ToString(kqbkfu.deqibv(360)).GetHashCode();
                            state = 11;
                            break;
                        case 104:
                            // Forward is chosen only once the hash text plus its suffix is long
                            // enough; otherwise another pass runs.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + kqbkfu.deqibv(366))) >= kqbkfv.deqiby(6))
                                outcome = Forward;
                            else
                                state = 9;
                            break;
                        case 105:
                            state = kqbkfv.deqiby(41);
                            break;
                        case 106:
                            // Returns before ScrambleStep15, so the chain stops at this step.
                            return;
                        default:
                            state = kqbkfv.deqiby(7);
                            break;
                    }
                }
            }
            ScrambleStep15.Advance(seed, text, context);
        }
    }
}
