/*
 * Reduces the seed modulo a value, then lets an XOR-stepped switch loop choose Forward, Mix or
 * Reduce. Mix XORs the seed and proceeds to Reduce. Reduce runs a second stepped loop that can
 * return, which ends processing for this call chain, or select Forward. Forwarding calls
 * ScrambleStep08.Advance with the current seed; the text and the context are passed along
 * untouched.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ScrambleStep07
    {
        internal static void Advance(ulong seed, string text, kqbkdw context)
        {
            const int Pending = 0, Mix = 1, Reduce = 2, Forward = 3;
            seed %= (ulong)kqbkfv.deqiby(346);
            int outcome = Pending;
            // The loop's start value comes from kqbkfv.deqiby(0). The default branch reuses it, so
            // an unmatched XOR result restarts from here.
            int state = kqbkfv.deqiby(0);
            while (outcome == Pending)
            {
                state ^= kqbkfv.deqiby(1087);
                switch (state)
                {
                    case 106:
                        if (seed >= (ulong)kqbkfv.deqiby(347))
                            outcome = Forward;
                        else
                            state = 6;
                        break;
                    case 107:
                        state = kqbkfv.deqiby(1);
                        break;
                    case 108:
                        // The remainder guard here compares against kqbkfv.deqiby(12), a different
                        // threshold index from some earlier steps. If it holds, the seed enters
                        // Reduce without the Mix XOR.
                        if (seed % (ulong)kqbkfv.deqiby(348) >= (ulong)kqbkfv.deqiby(12))
                            outcome = Reduce;
                        else
                            state = 7;
                        break;
                    case 109:
                        outcome = Mix;
                        break;
                    default:
                        state = kqbkfv.deqiby(0);
                        break;
                }
            }
            // Mix and Reduce share one block sequence: Mix only alters the seed and then hands
            // over to Reduce.
            if (outcome == Mix)
            {
                seed ^= (ulong)kqbkfv.deqiby(349);
                outcome = Reduce;
            }
            if (outcome == Reduce)
            {
                ulong remainder = seed % (ulong)kqbkfv.deqiby(350);
                int hash = default;
                state = kqbkfv.deqiby(20);
                while (outcome == Reduce)
                {
                    // This mask is independent of the first loop's, so the case labels 100 to 103
                    // are reached through different XOR values.
                    state ^= kqbkfv.deqiby(997);
                    switch (state)
                    {
                        case 100:
                            hash = remainder.ToString(kqbkfu.deqibv(488)).GetHashCode();
                            state = 13;
                            break;
                        case 101:
                            // The concatenated string's length decides between forwarding and
                            // another pass. With hash still 0 the prefix is one character long.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + kqbkfu.deqibv(502))) >= kqbkfv.deqiby(6))
                                outcome = Forward;
                            else
                                state = kqbkfv.deqiby(54);
                            break;
                        case 102:
                            state = 14;
                            break;
                        case 103:
                            // Returning stops the chain, so ScrambleStep08 does not run.
                            return;
                        default:
                            state = kqbkfv.deqiby(20);
                            break;
                    }
                }
            }
            ScrambleStep08.Advance(seed, text, context);
        }
    }
}
