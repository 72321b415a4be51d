/*
 * Takes the seed modulo a value and then runs a flattened switch loop, stepped by XOR, to pick
 * Forward, Mix or Reduce. Mix XORs the seed and moves into Reduce. Reduce loops over a remainder,
 * a formatted-string hash and a length check until it returns or forwards. A return ends the
 * chain; forwarding calls ScrambleStep12.Advance with the current seed and passes the text and
 * context through unchanged.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ScrambleStep11
    {
        internal static void Advance(ulong seed, string text, kqbkdw context)
        {
            const int Pending = 0, Mix = 1, Reduce = 2, Forward = 3;
            seed %= (ulong)kqbkfv.deqiby(365);
            int outcome = Pending;
            int state = kqbkfv.deqiby(20);
            while (outcome == Pending)
            {
                // The XOR here uses the same mask as ScrambleStep02's first loop, but a different
                // start value, so different labels are reached.
                state ^= kqbkfv.deqiby(1088);
                switch (state)
                {
                    case 104:
                        if (seed % (ulong)kqbkfv.deqiby(367) >= (ulong)kqbkfv.deqiby(6))
                            outcome = Reduce;
                        else
                            state = 13;
                        break;
                    case 105:
                        state = kqbkfv.deqiby(54);
                        break;
                    case 106:
                        // The first comparison reads the seed directly against a bound. Passing it
                        // skips both the Mix and Reduce blocks.
                        if (seed >= (ulong)kqbkfv.deqiby(366))
                            outcome = Forward;
                        else
                            state = 14;
                        break;
                    case 107:
                        outcome = Mix;
                        break;
                    default:
                        state = kqbkfv.deqiby(20);
                        break;
                }
            }
            if (outcome == Mix)
            {
                seed ^= (ulong)kqbkfv.deqiby(368);
                outcome = Reduce;
            }
            if (outcome == Reduce)
            {
                // Whether the seed came through Mix or straight from the guard, the remainder is
                // taken from its current value.
                ulong remainder = seed % (ulong)kqbkfv.deqiby(369);
                int hash = default;
                state = kqbkfv.deqiby(41);
                while (outcome == Reduce)
                {
                    state ^= kqbkfv.deqiby(202);
                    switch (state)
                    {
                        case 107:
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + kqbkfu.deqibv(311))) >= kqbkfv.deqiby(6))
                                outcome = Forward;
                            else
                                state = 9;
                            break;
                        case 108:
                            state = kqbkfv.deqiby(14);
                            break;
                        case 109:
                            // Hashes the remainder's formatted text. The result is only read by
                            // the length test in case 107.
                            hash = remainder.ToString(kqbkfu.deqibv(312)).GetHashCode();
                            state = 12;
                            break;
                        case 110:
                            // Returning here means ScrambleStep12 and the following steps never
                            // execute.
                            return;
                        default:
                            state = kqbkfv.deqiby(41);
                            break;
                    }
                }
            }
            ScrambleStep12.Advance(seed, text, context);
        }
    }
}
