using System;
using System.Collections.Concurrent;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknume
    {
        /// <summary>
        /// Forwards to nknumf.pkyhni at most once. Both the early branch and the fall-through end
        /// in that call unless the second loop returns.
        /// </summary>
        internal static void ppesej(ulong seed, string key, nknutt product)
        {
            int hash = default;
            // A zero modulus here throws DivideByZeroException. The void chain shows no handler
            // around it.
            seed %= (ulong)nknuvs.gpkltw(454);
            int state = nknuvs.gpkltw(12);
            while (true)
            {
                // Each pass unmasks the state with the same value, so the case labels are masked
                // values.
                state ^= nknuvs.gpkltw(582);
                switch (state)
                {
                    case 116:
                        if (seed % (ulong)nknuvs.gpkltw(456) >= (ulong)nknuvs.gpkltw(46)) break;
                        state = 5;
                        continue;
                    case 117:
                        // Only a seed at or above this bound takes the early exit, which forwards
                        // and returns.
                        if (seed >= (ulong)nknuvs.gpkltw(455))
                        {
                            nknumf.pkyhni(seed, key, product);
                            return;
                        }
                        state = 6;
                        continue;
                    case 118:
                        state = 4;
                        continue;
                    case 119:
                        seed ^= (ulong)nknuvs.gpkltw(457);
                        break;
                    // Unknown states restart the loop at the entry value instead of leaving it.
                    default:
                        state = nknuvs.gpkltw(12);
                        continue;
                }
                break;
            }

            ulong remainder = seed % (ulong)nknuvs.gpkltw(458);
            int step = nknuvs.gpkltw(16);
            while (true)
            {
                step ^= nknuvs.gpkltw(835);
                switch (step)
                {
                    case 118:
                        step = 0;
                        continue;
                    case 119:
                        // hash is still 0 if this case runs before the hashing case. That gives
                        // "0" plus the suffix.
                        if (Enumerable.Count(
                                Enumerable.ToArray(hash.ToString() + nknuvr.gpkltt(6710))) >=
                            nknuvs.gpkltw(6)) break;
                        step = 15;
                        continue;
                    case 120:
                        hash = remainder.ToString(nknuvr.gpkltt(6713)).GetHashCode();
                        step = nknuvs.gpkltw(1);
                        continue;
                    case 121:
                        // This return skips the forward to nknumf.pkyhni.
                        return;
                    default:
                        step = nknuvs.gpkltw(16);
                        continue;
                }
                break;
            }

            nknumf.pkyhni(seed, key, product);
        }
    }
}
