/*
 * Cuts the seed down by a modulus and then uses an XOR-stepped switch loop to select one of three
 * outcomes. Forward hands off at once, Mix XORs the seed and then reduces, and Reduce runs a
 * second stepped loop that checks a hashed remainder's text length. That loop ends either in a
 * return, which halts the chain, or in Forward, which calls ScrambleStep13.Advance with the seed
 * and the unchanged text and context.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ScrambleStep12
    {
        internal static void Advance(ulong seed, string text, kqbkdw context)
        {
            const int Pending = 0, Mix = 1, Reduce = 2, Forward = 3;
            seed %= (ulong)kqbkfv.deqiby(370);
            int outcome = Pending;
            int state = kqbkfv.deqiby(20);
            while (outcome == Pending)
            {
                state ^= kqbkfv.deqiby(573);
                switch (state)
                {
                    case 103:
                        // The forward guard's bound comes from deqiby(24), not from an index next
                        // to this step's modulus.
                        if (seed >= (ulong)kqbkfv.deqiby(24))
                            outcome = Forward;
                        else
                            state = 3;
                        break;
                    case 104:
                        // The remainder guard uses deqiby(46) as its threshold. Meeting it sends
                        // the seed into Reduce without mixing.
                        if (seed % (ulong)kqbkfv.deqiby(371) >= (ulong)kqbkfv.deqiby(46))
                            outcome = Reduce;
                        else
                            state = 1;
                        break;
                    case 105:
                        state = kqbkfv.deqiby(5);
                        break;
                    case 106:
                        outcome = Mix;
                        break;
                    default:
                        state = kqbkfv.deqiby(20);
                        break;
                }
            }
            if (outcome == Mix)
            {
                seed ^= (ulong)kqbkfv.deqiby(372);
                outcome = Reduce;
            }
            if (outcome == Reduce)
            {
                ulong remainder = seed % (ulong)kqbkfv.deqiby(373);
                int hash = default;
                // The second loop's start value comes from kqbkef.logcsf(61) and is restored by
                // its default branch.
                state = kqbkef.logcsf(61);
                while (outcome == Reduce)
                {
                    state ^= kqbkfv.deqiby(556);
                    switch (state)
                    {
                        case -100:
                            hash = remainder.ToString(kqbkfu.deqibv(324)).GetHashCode();
                            state = -4;
                            break;
                        case -99:
                            state = kqbkef.logcsf(72);
                            break;
                        case -98:
                            // With hash still 0 the prefix is one character; after case -100 it is
                            // the hash's decimal text.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + kqbkfu.deqibv(330))) >= kqbkfv.deqiby(6))
                                outcome = Forward;
                            else
                                state = -3;
                            break;
                        case -97:
                            // Returning exits the chain, so ScrambleStep13 is not reached.
                            return;
                        default:
                            state = kqbkef.logcsf(61);
                            break;
                    }
                }
            }
            ScrambleStep13.Advance(seed, text, context);
        }
    }
}
