using System;
using System.Collections.Concurrent;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknumc
    {
        /// <summary>
        /// Calls nknumd.jubfjb at most once: from the early branch, which then returns, or after
        /// both loops break. Key and product pass through unchanged.
        /// </summary>
        internal static void ilxcqo(ulong seed, string key, nknutt product)
        {
            int hash = default;
            // Keeps seed below the modulus. A zero modulus throws DivideByZeroException.
            seed %= (ulong)nknuvs.gpkltw(444);
            int state = nknuvs.gpkltw(0);
            while (true)
            {
                // The same mask is XORed in on every pass, so each case stores the unmasked value
                // of the state it moves to.
                state ^= nknuvs.gpkltw(835);
                switch (state)
                {
                    case 117:
                        state = 3;
                        continue;
                    case 118:
                        if (seed >= (ulong)nknuvs.gpkltw(445))
                        {
                            nknumd.jubfjb(seed, key, product);
                            return;
                        }
                        state = nknuvs.gpkltw(1);
                        continue;
                    case 119:
                        if (seed % (ulong)nknuvs.gpkltw(446) >= (ulong)nknuvs.gpkltw(14)) break;
                        state = 14;
                        continue;
                    case 120:
                        seed ^= (ulong)nknuvs.gpkltw(447);
                        break;
                    // An unmatched state goes back to the start value, so the loop restarts rather
                    // than exits.
                    default:
                        state = nknuvs.gpkltw(0);
                        continue;
                }
                break;
            }

            ulong remainder = seed % (ulong)nknuvs.gpkltw(448);
            int step = nknuux.vxoyrw(88);
            while (true)
            {
                step ^= nknuvs.gpkltw(33);
                switch (step)
                {
                    case -117:
                        // Counting a string's characters this way gives its length. A hash of
                        // -1234 adds five characters before the suffix.
                        if (Enumerable.Count(
                                Enumerable.ToArray(hash.ToString() + nknuvr.gpkltt(6906))) >=
                            nknuvs.gpkltw(6)) break;
                        step = -3;
                        continue;
                    case -116:
                        hash = remainder.ToString(nknuvr.gpkltt(6909)).GetHashCode();
                        step = nknuux.vxoyrw(85);
                        continue;
                    case -115:
                        step = -2;
                        continue;
                    case -114:
                        // Returning here skips the call to the next link.
                        return;
                    default:
                        step = nknuux.vxoyrw(88);
                        continue;
                }
                break;
            }

            nknumd.jubfjb(seed, key, product);
        }
    }
}
