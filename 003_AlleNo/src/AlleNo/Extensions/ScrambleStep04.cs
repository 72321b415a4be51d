/*
 * Narrows the seed with a modulus and then drives a switch with a state value that is XORed by a
 * constant on each pass, until a case settles on Forward, Mix or Reduce. Mix adds one XOR to the
 * seed and joins Reduce. Reduce runs a second XOR-driven loop that may return early, which stops
 * the chain, or move on to Forward. When control moves on, ScrambleStep05.Advance receives the
 * current seed along with the original text and context.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ScrambleStep04
    {
        internal static void Advance(ulong seed, string text, kqbkdw context)
        {
            const int Pending = 0, Mix = 1, Reduce = 2, Forward = 3;
            seed %= (ulong)kqbkfv.deqiby(332);
            int outcome = Pending;
            int state = kqbkfv.deqiby(14);
            while (outcome == Pending)
            {
                // Each pass applies the same mask, so the sequence of visited cases is fixed for a
                // given start value and does not depend on the seed.
                state ^= kqbkfv.deqiby(32);
                switch (state)
                {
                    case 103:
                        if (seed >= (ulong)kqbkfv.deqiby(333))
                            outcome = Forward;
                        else
                            state = kqbkfv.deqiby(8);
                        break;
                    case 104:
                        state = 4;
                        break;
                    case 105:
                        // Only this guard and the one in case 103 read the seed. Every other case
                        // just moves state along.
                        if (seed % (ulong)kqbkfv.deqiby(334) >= (ulong)kqbkfv.deqiby(41))
                            outcome = Reduce;
                        else
                            state = 6;
                        break;
                    case 106:
                        outcome = Mix;
                        break;
                    default:
                        state = kqbkfv.deqiby(14);
                        break;
                }
            }
            if (outcome == Mix)
            {
                // Reached only through case 106. The seed is XORed once before the remainder is
                // taken.
                seed ^= (ulong)kqbkfv.deqiby(335);
                outcome = Reduce;
            }
            if (outcome == Reduce)
            {
                ulong remainder = seed % (ulong)kqbkfv.deqiby(336);
                int hash = default;
                state = kqbkfv.deqiby(12);
                while (outcome == Reduce)
                {
                    // The second loop uses its own start value and mask, separate from the first
                    // loop's.
                    state ^= kqbkfv.deqiby(556);
                    switch (state)
                    {
                        // The order of cases in the switch has no effect; only the XOR result
                        // decides which case runs next. Here the hash case is listed before the
                        // length check.
                        case 101:
                            hash = remainder.ToString(kqbkfu.deqibv(439)).GetHashCode();
                            state = 4;
                            break;
                        case 102:
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + kqbkfu.deqibv(437))) >= kqbkfv.deqiby(6))
                                outcome = Forward;
                            else
                                state = kqbkfv.deqiby(41);
                            break;
                        case 103:
                            state = 5;
                            break;
                        case 104:
                            // Returning skips ScrambleStep05 and all later steps, so nothing
                            // further in the chain runs.
                            return;
                        default:
                            state = kqbkfv.deqiby(12);
                            break;
                    }
                }
            }
            ScrambleStep05.Advance(seed, text, context);
        }
    }
}
