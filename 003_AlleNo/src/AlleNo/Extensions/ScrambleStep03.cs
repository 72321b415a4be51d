/*
 * Reduces the seed by a modulus and then lets an XOR-and-switch loop choose among Forward, Mix and
 * Reduce. Mix XORs the seed once and continues into Reduce. Reduce runs a second flattened loop
 * whose cases format the remainder, hash the resulting text and compare a string length. That loop
 * ends either by returning, which stops every later step, or by choosing Forward. When it does not
 * return, control passes to ScrambleStep04.Advance with the current seed and the text and context
 * exactly as received.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ScrambleStep03
    {
        internal static void Advance(ulong seed, string text, kqbkdw context)
        {
            const int Pending = 0, Mix = 1, Reduce = 2, Forward = 3;
            seed %= (ulong)kqbkfv.deqiby(327);
            int outcome = Pending;
            // The starting value comes from kqbkef.logcsf. The default branch below restores this
            // same value, so it fixes where every retry of the loop begins.
            int state = kqbkef.logcsf(72);
            while (outcome == Pending)
            {
                state ^= kqbkfv.deqiby(1087);
                switch (state)
                {
                    case -108:
                        state = -2;
                        break;
                    case -107:
                        // Two guards decide the first outcome. The plain comparison here can send
                        // the seed straight on. The remainder comparison in case -106 can send it
                        // into Reduce without the Mix XOR.
                        if (seed >= (ulong)kqbkfv.deqiby(328))
                            outcome = Forward;
                        else
                            state = kqbkfg.yrbxel(84);
                        break;
                    case -106:
                        if (seed % (ulong)kqbkfv.deqiby(329) >= (ulong)kqbkfv.deqiby(41))
                            outcome = Reduce;
                        else
                            state = -3;
                        break;
                    case -105:
                        outcome = Mix;
                        break;
                    // Any unlisted value loops back to the start. The first XOR must therefore hit
                    // one of the four labels, or the loop never exits.
                    default:
                        state = kqbkef.logcsf(72);
                        break;
                }
            }
            if (outcome == Mix)
            {
                seed ^= (ulong)kqbkfv.deqiby(330);
                outcome = Reduce;
            }
            if (outcome == Reduce)
            {
                // The remainder is taken from the seed after any Mix XOR, so the two paths into
                // Reduce can format different numbers.
                ulong remainder = seed % (ulong)kqbkfv.deqiby(331);
                int hash = default;
                state = kqbkfv.deqiby(5);
                while (outcome == Reduce)
                {
                    state ^= kqbkfv.deqiby(53);
                    switch (state)
                    {
                        case 100:
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + kqbkfu.deqibv(417))) >= kqbkfv.deqiby(6))
                                outcome = Forward;
                            else
                                state = 3;
                            break;
                        case 101:
                            state = 1;
                            break;
                        case 102:
                            // The hash is derived from text built from the remainder, and it only
                            // feeds the length check in case 100; it never reaches the seed.
                            hash = remainder.ToString(kqbkfu.deqibv(426)).GetHashCode();
                            state = 0;
                            break;
                        case 103:
                            // Ends the whole chain here. ScrambleStep04 and the steps after it do
                            // not run.
                            return;
                        default:
                            state = kqbkfv.deqiby(5);
                            break;
                    }
                }
            }
            ScrambleStep04.Advance(seed, text, context);
        }
    }
}
