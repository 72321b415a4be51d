/*
 * Narrows the seed by a modulus and then uses an XOR-stepped switch to choose whether to forward
 * it, XOR it and reduce, or reduce it directly. The Reduce stage is a second stepped loop over the
 * remainder and a string hash; it ends in a return, which stops the chain, or in Forward. On
 * Forward, ScrambleStep10.Advance receives the current seed together with the untouched text and
 * context.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ScrambleStep09
    {
        internal static void Advance(ulong seed, string text, kqbkdw context)
        {
            const int Pending = 0, Mix = 1, Reduce = 2, Forward = 3;
            seed %= (ulong)kqbkfv.deqiby(356);
            int outcome = Pending;
            int state = kqbkfv.deqiby(20);
            while (outcome == Pending)
            {
                // The mask stays fixed for the whole loop, so for any given start value the cases
                // are visited in the same order every time.
                state ^= kqbkfv.deqiby(202);
                switch (state)
                {
                    case 105:
                        // A remainder at or above the threshold from kqbkfv.deqiby(4) sends the
                        // seed into Reduce with no Mix XOR.
                        if (seed % (ulong)kqbkfv.deqiby(358) >= (ulong)kqbkfv.deqiby(4))
                            outcome = Reduce;
                        else
                            state = 11;
                        break;
                    case 106:
                        state = 13;
                        break;
                    case 107:
                        if (seed >= (ulong)kqbkfv.deqiby(357))
                            outcome = Forward;
                        else
                            state = kqbkfv.deqiby(16);
                        break;
                    case 108:
                        outcome = Mix;
                        break;
                    default:
                        state = kqbkfv.deqiby(20);
                        break;
                }
            }
            if (outcome == Mix)
            {
                seed ^= (ulong)kqbkfv.deqiby(359);
                outcome = Reduce;
            }
            if (outcome == Reduce)
            {
                // The divisor here comes from index 117, unlike the nearby indices this step uses
                // for its other divisors.
                ulong remainder = seed % (ulong)kqbkfv.deqiby(117);
                int hash = default;
                state = kqbkfv.deqiby(6);
                while (outcome == Reduce)
                {
                    state ^= kqbkfv.deqiby(53);
                    switch (state)
                    {
                        case 102:
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + kqbkfu.deqibv(275))) >= kqbkfv.deqiby(6))
                                outcome = Forward;
                            else
                                state = 13;
                            break;
                        case 103:
                            // Formats the remainder and hashes the text; case 102 then measures
                            // the length of the hash digits plus a suffix.
                            hash = remainder.ToString(kqbkfu.deqibv(282)).GetHashCode();
                            state = 2;
                            break;
                        case 104:
                            state = 12;
                            break;
                        case 105:
                            // The chain ends here and ScrambleStep10 is not called.
                            return;
                        default:
                            state = kqbkfv.deqiby(6);
                            break;
                    }
                }
            }
            ScrambleStep10.Advance(seed, text, context);
        }
    }
}
