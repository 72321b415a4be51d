/*
 * Applies a modulus to the seed and then decides, through a loop that XORs a state with a mask and
 * switches on the result, whether to forward the seed, mix it or reduce it. Mixing is a single XOR
 * that leads into reduction. Reduction runs its own XOR-switch loop over a remainder and a string
 * hash, and either returns, which ends the chain, or forwards. Forwarding invokes
 * ScrambleStep07.Advance with the seed and with the text and context that came in.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ScrambleStep06
    {
        internal static void Advance(ulong seed, string text, kqbkdw context)
        {
            const int Pending = 0, Mix = 1, Reduce = 2, Forward = 3;
            seed %= (ulong)kqbkfv.deqiby(341);
            int outcome = Pending;
            // The first loop's start value is read from kqbkfg.yrbxel, and the default branch uses
            // the same call to restore it.
            int state = kqbkfg.yrbxel(80);
            while (outcome == Pending)
            {
                state ^= kqbkfv.deqiby(883);
                switch (state)
                {
                    case -99:
                        // If this comparison holds, outcome becomes Forward and both the Mix and
                        // Reduce blocks are skipped, so the seed passes on with only the modulus
                        // applied.
                        if (seed >= (ulong)kqbkfv.deqiby(342))
                            outcome = Forward;
                        else
                            state = -13;
                        break;
                    case -98:
                        if (seed % (ulong)kqbkfv.deqiby(343) >= (ulong)kqbkfv.deqiby(4))
                            outcome = Reduce;
                        else
                            state = -51;
                        break;
                    case -97:
                        // This case only redirects: the value it stores is XORed with the mask on
                        // the next pass to choose the following case.
                        state = kqbkfg.yrbxel(87);
                        break;
                    case -96:
                        outcome = Mix;
                        break;
                    default:
                        state = kqbkfg.yrbxel(80);
                        break;
                }
            }
            if (outcome == Mix)
            {
                seed ^= (ulong)kqbkfv.deqiby(344);
                outcome = Reduce;
            }
            if (outcome == Reduce)
            {
                // The remainder is computed once, before the loop. The loop's cases read it but
                // never update it.
                ulong remainder = seed % (ulong)kqbkfv.deqiby(345);
                int hash = default;
                state = kqbkfv.deqiby(14);
                while (outcome == Reduce)
                {
                    state ^= kqbkfv.deqiby(32);
                    switch (state)
                    {
                        case 102:
                            state = 10;
                            break;
                        case 103:
                            // Formats the remainder with a format string from kqbkfu.deqibv and
                            // keeps the hash of that text. Only the length check uses the result.
                            hash = remainder.ToString(kqbkfu.deqibv(474)).GetHashCode();
                            state = 4;
                            break;
                        case 104:
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + kqbkfu.deqibv(472))) >= kqbkfv.deqiby(6))
                                outcome = Forward;
                            else
                                state = kqbkfv.deqiby(8);
                            break;
                        case 105:
                            // An early exit: ScrambleStep07 and every step after it are skipped.
                            return;
                        default:
                            state = kqbkfv.deqiby(14);
                            break;
                    }
                }
            }
            ScrambleStep07.Advance(seed, text, context);
        }
    }
}
