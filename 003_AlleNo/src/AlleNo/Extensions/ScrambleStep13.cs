/*
 * Applies a modulus to the seed, then runs a switch loop whose state is XORed with a mask on each
 * pass until an outcome is chosen. Mix XORs the seed and carries on into Reduce. Reduce loops over
 * a remainder and a hash of its formatted text, and ends in a return, which stops the chain, or in
 * Forward. Forward passes the seed, text and context to ScrambleStep14.Advance; text and context
 * are never touched here.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ScrambleStep13
    {
        internal static void Advance(ulong seed, string text, kqbkdw context)
        {
            const int Pending = 0, Mix = 1, Reduce = 2, Forward = 3;
            seed %= (ulong)kqbkfv.deqiby(374);
            int outcome = Pending;
            // The first loop and ScrambleStep03's first loop both start from kqbkef.logcsf(72),
            // but they XOR with different masks.
            int state = kqbkef.logcsf(72);
            while (outcome == Pending)
            {
                state ^= kqbkfv.deqiby(432);
                switch (state)
                {
                    case -108:
                        // The remainder threshold here is deqiby(8). Reaching it goes to Reduce;
                        // otherwise state is redirected.
                        if (seed % (ulong)kqbkfv.deqiby(376) >= (ulong)kqbkfv.deqiby(8))
                            outcome = Reduce;
                        else
                            state = -2;
                        break;
                    case -107:
                        state = kqbkfg.yrbxel(84);
                        break;
                    case -106:
                        if (seed >= (ulong)kqbkfv.deqiby(375))
                            outcome = Forward;
                        else
                            state = -3;
                        break;
                    case -105:
                        outcome = Mix;
                        break;
                    default:
                        state = kqbkef.logcsf(72);
                        break;
                }
            }
            if (outcome == Mix)
            {
                seed ^= (ulong)kqbkfv.deqiby(377);
                outcome = Reduce;
            }
            if (outcome == Reduce)
            {
                ulong remainder = seed % (ulong)kqbkfv.deqiby(378);
                int hash = default;
                // The second loop starts from kqbkef.logcsf(75). Its default branch and one
                // failure path reuse logcsf values.
                state = kqbkef.logcsf(75);
                while (outcome == Reduce)
                {
                    state ^= kqbkfv.deqiby(573);
                    switch (state)
                    {
                        case -100:
                            // Stores the hash of the formatted remainder for the length check in
                            // case -98.
                            hash = remainder.ToString(kqbkfu.deqibv(346)).GetHashCode();
                            state = -11;
                            break;
                        case -99:
                            state = -10;
                            break;
                        case -98:
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + kqbkfu.deqibv(344))) >= kqbkfv.deqiby(6))
                                outcome = Forward;
                            else
                                state = kqbkef.logcsf(76);
                            break;
                        case -97:
                            // Ends processing here, before ScrambleStep14 is called.
                            return;
                        default:
                            state = kqbkef.logcsf(75);
                            break;
                    }
                }
            }
            ScrambleStep14.Advance(seed, text, context);
        }
    }
}
