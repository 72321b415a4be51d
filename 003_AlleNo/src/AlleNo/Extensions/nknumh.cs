using System;
using System.Collections.Concurrent;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknumh
    {
        /// <summary>
        /// The last reduction link before nknumi.xxcrrs. It forwards at most once and returns
        /// nothing.
        /// </summary>
        internal static void qhsmyj(ulong seed, string key, nknutt product)
        {
            int hash = default;
            // A zero modulus throws DivideByZeroException before any state is read.
            seed %= (ulong)nknuvs.gpkltw(468);
            int state = nknuvs.gpkltw(16);
            while (true)
            {
                // Masked dispatch: each pass XORs in the mask, and every case stores the masked
                // form of the next state.
                state ^= nknuvs.gpkltw(35);
                switch (state)
                {
                    case 121:
                        if (seed % (ulong)nknuvs.gpkltw(470) >= (ulong)nknuvs.gpkltw(14)) break;
                        state = nknuvs.gpkltw(28);
                        continue;
                    case 122:
                        if (seed >= (ulong)nknuvs.gpkltw(469))
                        {
                            nknumi.xxcrrs(seed, key, product);
                            return;
                        }
                        state = 13;
                        continue;
                    case 123:
                        state = 15;
                        continue;
                    case 124:
                        // Flips bits of seed only on this path. Seed is forwarded in its flipped
                        // form afterwards.
                        seed ^= (ulong)nknuvs.gpkltw(471);
                        break;
                    // An unmatched state restarts the machine at its entry value.
                    default:
                        state = nknuvs.gpkltw(16);
                        continue;
                }
                break;
            }

            ulong remainder = seed % (ulong)nknuvs.gpkltw(472);
            int step = nknuvs.gpkltw(7);
            while (true)
            {
                step ^= nknuvs.gpkltw(1094);
                switch (step)
                {
                    case 119:
                        step = 11;
                        continue;
                    case 120:
                        hash = remainder.ToString(nknuvr.gpkltt(7457)).GetHashCode();
                        step = 5;
                        continue;
                    case 121:
                        // The threshold is compared with the full text length, suffix included.
                        // Hash -7 gives two characters before it.
                        if (Enumerable.Count(
                                Enumerable.ToArray(hash.ToString() + nknuvr.gpkltt(7463))) >=
                            nknuvs.gpkltw(6)) break;
                        step = 6;
                        continue;
                    case 122:
                        // Returning here ends the chain before nknumi.xxcrrs.
                        return;
                    default:
                        step = nknuvs.gpkltw(7);
                        continue;
                }
                break;
            }

            nknumi.xxcrrs(seed, key, product);
        }
    }
}
