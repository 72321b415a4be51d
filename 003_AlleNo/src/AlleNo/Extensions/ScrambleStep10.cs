/*
 * Reduces the seed with a modulus, then steps a state value through XOR and a switch until an
 * outcome is set. Forward hands the seed on, Mix applies one XOR and continues into Reduce, and
 * Reduce runs another XOR-stepped loop that either returns or chooses Forward. A return ends every
 * later step. Otherwise ScrambleStep11.Advance is called with the seed and with the text and
 * context as they arrived.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ScrambleStep10
    {
        internal static void Advance(ulong seed, string text, kqbkdw context)
        {
            const int Pending = 0, Mix = 1, Reduce = 2, Forward = 3;
            seed %= (ulong)kqbkfv.deqiby(360);
            int outcome = Pending;
            // The start value kqbkfv.deqiby(7) is also what the default branch restores, so every
            // unmatched value restarts the loop from this point.
            int state = kqbkfv.deqiby(7);
            while (outcome == Pending)
            {
                state ^= kqbkfv.deqiby(556);
                switch (state)
                {
                    case 101:
                        state = 7;
                        break;
                    case 102:
                        if (seed >= (ulong)kqbkfv.deqiby(361))
                            outcome = Forward;
                        else
                            state = 5;
                        break;
                    case 103:
                        // If the remainder reaches the deqiby(12) threshold, the seed goes to
                        // Reduce unmixed. Otherwise the loop continues toward the Mix case or
                        // another guard.
                        if (seed % (ulong)kqbkfv.deqiby(362) >= (ulong)kqbkfv.deqiby(12))
                            outcome = Reduce;
                        else
                            state = kqbkfv.deqiby(41);
                        break;
                    case 104:
                        outcome = Mix;
                        break;
                    default:
                        state = kqbkfv.deqiby(7);
                        break;
                }
            }
            if (outcome == Mix)
            {
                seed ^= (ulong)kqbkfv.deqiby(363);
                outcome = Reduce;
            }
            if (outcome == Reduce)
            {
                ulong remainder = seed % (ulong)kqbkfv.deqiby(364);
                int hash = default;
                // The second loop starts from kqbjry.wcfvew(106), which yields the negative labels
                // below once it is XORed with the mask.
                state = kqbjry.wcfvew(106);
                while (outcome == Reduce)
                {
                    state ^= kqbkfv.deqiby(32);
                    switch (state)
                    {
                        case -104:
                            state = -12;
                            break;
                        case -103:
                            hash = remainder.ToString(kqbkfu.deqibv(289)).GetHashCode();
                            state = -10;
                            break;
                        case -102:
                            // The length test decides the exit: enough characters selects Forward;
                            // otherwise state moves to a value from kqbkef.logcsf.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + kqbkfu.deqibv(295))) >= kqbkfv.deqiby(6))
                                outcome = Forward;
                            else
                                state = kqbkef.logcsf(75);
                            break;
                        case -101:
                            // Stops the chain before ScrambleStep11 and later steps.
                            return;
                        default:
                            state = kqbjry.wcfvew(106);
                            break;
                    }
                }
            }
            ScrambleStep11.Advance(seed, text, context);
        }
    }
}
