/*
 * Applies a modulus to the seed, then runs an XOR-and-switch loop until a case sets Forward, Mix
 * or Reduce. Mix XORs the seed once and falls into Reduce. Reduce iterates a second loop that
 * formats a remainder, hashes it and tests a string length, ending either in a return, which halts
 * the chain, or in Forward. On Forward the seed, text and context go to ScrambleStep09.Advance,
 * with text and context unchanged.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ScrambleStep08
    {
        internal static void Advance(ulong seed, string text, kqbkdw context)
        {
            const int Pending = 0, Mix = 1, Reduce = 2, Forward = 3;
            seed %= (ulong)kqbkfv.deqiby(351);
            int outcome = Pending;
            // The first loop starts from kqbkfv.deqiby(40), and the default branch resets to this
            // same value.
            int state = kqbkfv.deqiby(40);
            while (outcome == Pending)
            {
                state ^= kqbkfv.deqiby(997);
                switch (state)
                {
                    case 100:
                        state = kqbkfv.deqiby(20);
                        break;
                    case 101:
                        // This is the direct-forward guard. If it fails, state is set so that a
                        // later pass can reach the remainder guard or the Mix case.
                        if (seed >= (ulong)kqbkfv.deqiby(352))
                            outcome = Forward;
                        else
                            state = 14;
                        break;
                    case 102:
                        if (seed % (ulong)kqbkfv.deqiby(353) >= (ulong)kqbkfv.deqiby(41))
                            outcome = Reduce;
                        else
                            state = 15;
                        break;
                    case 103:
                        outcome = Mix;
                        break;
                    default:
                        state = kqbkfv.deqiby(40);
                        break;
                }
            }
            if (outcome == Mix)
            {
                seed ^= (ulong)kqbkfv.deqiby(354);
                outcome = Reduce;
            }
            if (outcome == Reduce)
            {
                ulong remainder = seed % (ulong)kqbkfv.deqiby(355);
                int hash = default;
                // The second loop mixes sources: its start comes from kqbkef.logcsf and one of its
                // cases assigns a value from kqbkfg.yrbxel. Changing either call changes the path
                // through the loop.
                state = kqbkef.logcsf(72);
                while (outcome == Reduce)
                {
                    state ^= kqbkfv.deqiby(997);
                    switch (state)
                    {
                        case -106:
                            state = -2;
                            break;
                        case -105:
                            hash = remainder.ToString(kqbkfu.deqibv(509)).GetHashCode();
                            state = kqbkfg.yrbxel(80);
                            break;
                        case -104:
                            // The length check runs on hash, which the case above sets. If this
                            // case runs first, hash is still 0.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + kqbkfu.deqibv(257))) >= kqbkfv.deqiby(6))
                                outcome = Forward;
                            else
                                state = -15;
                            break;
                        case -103:
                            // Exits without calling ScrambleStep09 or any later step.
                            return;
                        default:
                            state = kqbkef.logcsf(72);
                            break;
                    }
                }
            }
            // The seed handed on includes this step's modulus and, on the Mix path, its XOR.
            ScrambleStep09.Advance(seed, text, context);
        }
    }
}
