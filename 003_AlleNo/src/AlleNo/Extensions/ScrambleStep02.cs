/*
 * Applies its own modulus to the incoming seed and then runs the same two-stage switch pattern. A
 * first XOR-driven loop picks Forward, Mix or Reduce. Mix alters the seed by one XOR before
 * joining Reduce. Reduce loops until it either returns, which ends the chain, or reaches Forward.
 * The seed that survives is passed, together with the untouched text and context, to
 * ScrambleStep03.Advance. The starting state comes from kqbjry.wcfvew while the mask comes from
 * kqbkfv.deqiby, so changing either call changes which cases are reachable.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ScrambleStep02
    {
        internal static void Advance(ulong seed, string text, kqbkdw context)
        {
            const int Pending = 0, Mix = 1, Reduce = 2, Forward = 3;
            // The seed arrives already reduced by ScrambleStep01 and is reduced again here, so
            // after this line it is below this step's divisor.
            seed %= (ulong)kqbkfv.deqiby(322);
            int outcome = Pending;
            int state = kqbjry.wcfvew(108);
            while (outcome == Pending)
            {
                // XOR with a mask can produce negative ints, which is why the case labels in this
                // first loop are negative.
                state ^= kqbkfv.deqiby(1088);
                switch (state)
                {
                    case -99:
                        if (seed % (ulong)kqbkfv.deqiby(324) >= (ulong)kqbkfv.deqiby(6))
                            outcome = Reduce;
                        else
                            state = kqbjry.wcfvew(109);
                        break;
                    case -98:
                        state = -8;
                        break;
                    case -97:
                        if (seed >= (ulong)kqbkfv.deqiby(323))
                            outcome = Forward;
                        else
                            state = -5;
                        break;
                    case -96:
                        outcome = Mix;
                        break;
                    default:
                        state = kqbjry.wcfvew(108);
                        break;
                }
            }
            // This is reached only through case -96. The XOR here is the only place in this step
            // where the seed changes after the modulus.
            if (outcome == Mix)
            {
                seed ^= (ulong)kqbkfv.deqiby(325);
                outcome = Reduce;
            }
            if (outcome == Reduce)
            {
                // remainder and hash stay inside this block. Nothing in the second loop writes
                // back to seed, so the value handed on depends only on the modulus and the
                // optional Mix XOR.
                ulong remainder = seed % (ulong)kqbkfv.deqiby(326);
                int hash = default;
                state = kqbkfv.deqiby(40);
                while (outcome == Reduce)
                {
                    state ^= kqbkfv.deqiby(53);
                    switch (state)
                    {
                        case 104:
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + kqbkfu.deqibv(396))) >= kqbkfv.deqiby(6))
                                outcome = Forward;
                            else
                                state = 15;
                            break;
                        case 105:
                            hash = remainder.ToString(kqbkfu.deqibv(404)).GetHashCode();
                            state = 12;
                            break;
                        case 106:
                            state = kqbkfv.deqiby(16);
                            break;
                        case 107:
                            // This early return skips ScrambleStep03 and everything after it.
                            return;
                        default:
                            state = kqbkfv.deqiby(40);
                            break;
                    }
                }
            }
            ScrambleStep03.Advance(seed, text, context);
        }
    }
}
