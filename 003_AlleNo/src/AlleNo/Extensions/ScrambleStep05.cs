/*
 * Takes the seed modulo a value, then picks one of three outcomes through an XOR-driven switch
 * loop. Forward hands off directly. Mix XORs the seed and moves on to Reduce. Reduce spins a
 * second loop that formats a remainder, hashes it, checks a string length, and either returns or
 * continues. The continuing path calls ScrambleStep06.Advance with the seed as modified here; text
 * and context are passed through without being read.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ScrambleStep05
    {
        internal static void Advance(ulong seed, string text, kqbkdw context)
        {
            const int Pending = 0, Mix = 1, Reduce = 2, Forward = 3;
            seed %= (ulong)kqbkfv.deqiby(337);
            int outcome = Pending;
            // The start value comes from kqbjry.wcfvew and is restored by the default branch, so
            // each retry begins from the same point.
            int state = kqbjry.wcfvew(106);
            while (outcome == Pending)
            {
                state ^= kqbkfv.deqiby(997);
                switch (state)
                {
                    case -99:
                        if (seed >= (ulong)kqbkfv.deqiby(338))
                            outcome = Forward;
                        else
                            state = kqbkef.logcsf(75);
                        break;
                    case -98:
                        state = -10;
                        break;
                    case -97:
                        if (seed % (ulong)kqbkfv.deqiby(129) >= (ulong)kqbkfv.deqiby(4))
                            outcome = Reduce;
                        else
                            state = -56;
                        break;
                    case -96:
                        outcome = Mix;
                        break;
                    default:
                        state = kqbjry.wcfvew(106);
                        break;
                }
            }
            // Once Mix has run, Reduce always follows, because outcome is reassigned before the
            // Reduce test below.
            if (outcome == Mix)
            {
                seed ^= (ulong)kqbkfv.deqiby(339);
                outcome = Reduce;
            }
            if (outcome == Reduce)
            {
                ulong remainder = seed % (ulong)kqbkfv.deqiby(340);
                int hash = default;
                state = kqbkfv.deqiby(1);
                while (outcome == Reduce)
                {
                    state ^= kqbkfv.deqiby(32);
                    switch (state)
                    {
                        case 107:
                            state = 7;
                            break;
                        case 108:
                            // hash starts at 0. If this check runs before case 109, the string
                            // starts with "0"; after case 109 it starts with the formatted hash,
                            // which may carry a minus sign.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + kqbkfu.deqibv(453))) >= kqbkfv.deqiby(6))
                                outcome = Forward;
                            else
                                state = 2;
                            break;
                        case 109:
                            hash = remainder.ToString(kqbkfu.deqibv(462)).GetHashCode();
                            state = 0;
                            break;
                        case 110:
                            // The chain stops here; ScrambleStep06 is never called on this path.
                            return;
                        default:
                            state = kqbkfv.deqiby(1);
                            break;
                    }
                }
            }
            ScrambleStep06.Advance(seed, text, context);
        }
    }
}
