/*
 * Ends the stepped sequence: it reduces the seed by a modulus, runs the XOR-driven switch that
 * picks Forward, Mix or Reduce, optionally XORs the seed, and optionally runs the second loop over
 * a hashed remainder. That second loop may return and so stop everything. Otherwise the seed, with
 * the text and context exactly as passed down through all fifteen steps, goes to kqbjvu.vwfieb
 * instead of another step.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ScrambleStep15
    {
        internal static void Advance(ulong seed, string text, kqbkdw context)
        {
            const int Pending = 0, Mix = 1, Reduce = 2, Forward = 3;
            // This is the last modulus applied in the sequence, so the seed passed on is below
            // this divisor unless the Mix XOR below raises it.
            seed %= (ulong)kqbkfv.deqiby(384);
            int outcome = Pending;
            int state = kqbkfv.deqiby(46);
            while (outcome == Pending)
            {
                state ^= kqbkfv.deqiby(1087);
                switch (state)
                {
                    case 99:
                        if (seed >= (ulong)kqbkfv.deqiby(385))
                            outcome = Forward;
                        else
                            state = kqbkfv.deqiby(16);
                        break;
                    case 100:
                        // The remainder guard compares against deqiby(6). A remainder at or above
                        // it enters Reduce directly.
                        if (seed % (ulong)kqbkfv.deqiby(386) >= (ulong)kqbkfv.deqiby(6))
                            outcome = Reduce;
                        else
                            state = 12;
                        break;
                    case 101:
                        state = 15;
                        break;
                    case 102:
                        outcome = Mix;
                        break;
                    default:
                        state = kqbkfv.deqiby(46);
                        break;
                }
            }
            if (outcome == Mix)
            {
                seed ^= (ulong)kqbkfv.deqiby(387);
                outcome = Reduce;
            }
            if (outcome == Reduce)
            {
                ulong remainder = seed % (ulong)kqbkfv.deqiby(388);
                int hash = default;
                state = kqbkfv.deqiby(16);
                while (outcome == Reduce)
                {
                    state ^= kqbkfv.deqiby(997);
                    switch (state)
                    {
                        case 100:
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + kqbkfu.deqibv(382))) >= kqbkfv.deqiby(6))
                                outcome = Forward;
                            else
                                state = kqbkfv.deqiby(54);
                            break;
                        case 101:
                            state = 13;
                            break;
                        case 102:
                            // Formats the remainder with the string from kqbkfu.deqibv(1670) and
                            // hashes it for the length check in case 100.
                            hash = remainder.ToString(kqbkfu.deqibv(1670)).GetHashCode();
                            state = 12;
                            break;
                        case 103:
                            // Returning here means kqbkfv's final handoff, kqbjvu.vwfieb, is never
                            // called.
                            return;
                        default:
                            state = kqbkfv.deqiby(16);
                            break;
                    }
                }
            }
            // Reached only by Forward. This call receives the seed after all fifteen reductions
            // and any Mix XORs.
            kqbjvu.vwfieb(seed, text, context);
        }
    }
}
