/*
 * Seventh void link. It applies the two-phase seed test and then calls thpdev.bnmidr. Phase one
 * hands over for seeds at or above a bound, flags the seed for XOR scrambling, or neither. Phase
 * two hashes the remainder and either returns, halting the chain, or sets handOver, which ends the
 * loop through its condition. The seed passed on is the reduced value, XORed if it was scrambled.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace AlleNo.Extensions
{
    internal static class thpdeu
    {
        internal static void jsvbor(ulong seed, string key, thpdiz context)
        {
            var hash = 0;
            // A modulus of zero from the lookup would throw DivideByZeroException.
            seed %= (ulong)(thpdkw.nixbtq(799));

            var handOver = false;
            var scramble = false;
            int state = thpcxj.cvnqhs(107);
            while (true)
            {
                // The start state comes from thpcxj.cvnqhs. Each pass XORs it with a looked-up
                // key.
                state ^= thpdkw.nixbtq(1096);
                switch (state)
                {
                    case -134:
                        // A break here moves on to phase two with the seed unchanged.
                        if (seed % (ulong)(thpdkw.nixbtq(9)) >= (ulong)(thpdkw.nixbtq(4))) break;
                        state = -11;
                        continue;
                    case -133:
                        state = -13;
                        continue;
                    case -132:
                        // A hand-over bypasses the hashing phase.
                        if (seed >= (ulong)(thpdkw.nixbtq(800))) { handOver = true; break; }
                        state = -14;
                        continue;
                    case -131:
                        scramble = true;
                        break;
                    default:
                        state = thpcxj.cvnqhs(107);
                        continue;
                }
                break;
            }

            if (!handOver)
            {
                if (scramble)
                    seed ^= (ulong)thpdkw.nixbtq(801);
                ulong remainder = seed % (ulong)(thpdkw.nixbtq(802));

                // Phase two starts from thpdkw.nixbtw, a different helper from thpdkw.nixbtq.
                state = thpdkw.nixbtw(115);
                while (!handOver)
                {
                    state ^= thpdkw.nixbtq(570);
                    switch (state)
                    {
                        case -146:
                            // The format string used on remainder is looked up.
                            hash = remainder.ToString(thpdkv.nixbtn(20329)).GetHashCode();
                            state = -10;
                            continue;
                        case -145:
                            state = -23;
                            continue;
                        case -144:
                            // On .NET Core and later, string hashes change between processes, so
                            // this count can differ between runs.
                            if (Enumerable.Count((hash + thpdkv.nixbtn(20335)).ToArray()) >= thpdkw.nixbtq(6)) { handOver = true; break; }
                            state = -9;
                            continue;
                        // Halts the chain.
                        case -143: return;
                        default:
                            state = thpdkw.nixbtw(115);
                            continue;
                    }
                }
            }
            // Reached after either hand-over.
            thpdev.bnmidr(seed, key, context);
        }
    }
}
