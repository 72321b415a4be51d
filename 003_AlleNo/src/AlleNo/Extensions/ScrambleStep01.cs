/*
 * Cuts the seed down with a modulus, then runs a loop that XORs a state value with a fixed mask on
 * each pass and switches on the result until one case picks an outcome. Forward skips straight to
 * the handoff. Mix XORs the seed once and then joins Reduce. Reduce runs a second loop of the same
 * shape that either returns, which stops the whole chain, or sets Forward. Any path that does not
 * return passes the seed, the unchanged text and the unchanged context on to
 * ScrambleStep02.Advance.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ScrambleStep01
    {
        internal static void Advance(ulong seed, string text, kqbkdw context)
        {
            // Pending keeps the first loop running. Mix and Reduce select the blocks below, and
            // Forward skips both blocks so that only the handoff runs.
            const int Pending = 0, Mix = 1, Reduce = 2, Forward = 3;
            // The cast to ulong sign-extends a negative int, so -1 would become
            // 18446744073709551615. A divisor of zero would throw DivideByZeroException.
            seed %= (ulong)kqbkfv.deqiby(317);
            int outcome = Pending;
            int state = kqbkfv.deqiby(16);
            while (outcome == Pending)
            {
                // The mask is the same on every pass, so a case that assigns state only chooses
                // the next case through this XOR. The loop ends only when some case sets outcome.
                state ^= kqbkfv.deqiby(53);
                switch (state)
                {
                    case 104:
                        state = 12;
                        break;
                    case 105:
                        if (seed % (ulong)kqbkfv.deqiby(319) >= (ulong)kqbkfv.deqiby(6))
                            outcome = Reduce;
                        else
                            state = 15;
                        break;
                    case 106:
                        if (seed >= (ulong)kqbkfv.deqiby(318))
                            outcome = Forward;
                        else
                            state = kqbkfv.deqiby(40);
                        break;
                    case 107:
                        outcome = Mix;
                        break;
                    default:
                        // An unmatched value resets state to its start, which makes the next pass
                        // repeat the very first XOR. The loop can only finish if that first XOR
                        // lands on a case.
                        state = kqbkfv.deqiby(16);
                        break;
                }
            }
            // Mix changes the seed with one XOR and then falls into Reduce, so the Reduce block
            // runs for both outcomes.
            if (outcome == Mix)
            {
                seed ^= (ulong)kqbkfv.deqiby(320);
                outcome = Reduce;
            }
            if (outcome == Reduce)
            {
                ulong remainder = seed % (ulong)kqbkfv.deqiby(321);
                int hash = default;
                state = kqbkfv.deqiby(28);
                while (outcome == Reduce)
                {
                    state ^= kqbkfv.deqiby(830);
                    switch (state)
                    {
                        case 108:
                            // Counting the char array gives the string length. hash starts at 0,
                            // so if this case runs before the hash case the prefix is "0", one
                            // character, while a negative hash keeps its minus sign.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + kqbkfu.deqibv(126))) >= kqbkfv.deqiby(6))
                                outcome = Forward;
                            else
                                state = 10;
                            break;
                        case 109:
                            hash = remainder.ToString(kqbkfu.deqibv(391)).GetHashCode();
                            state = kqbkfv.deqiby(46);
                            break;
                        case 110:
                            state = 11;
                            break;
                        case 111:
                            // Returning here ends the chain: neither ScrambleStep02 nor any later
                            // step is called.
                            return;
                        default:
                            state = kqbkfv.deqiby(28);
                            break;
                    }
                }
            }
            ScrambleStep02.Advance(seed, text, context);
        }
    }
}
