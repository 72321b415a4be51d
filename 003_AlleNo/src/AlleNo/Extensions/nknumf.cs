using System;
using System.Collections.Concurrent;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknumf
    {
        /// <summary>
        /// Forwards seed, key and product to nknumg.kyfwdx at most once. Only the second loop's
        /// return case stops it.
        /// </summary>
        internal static void pkyhni(ulong seed, string key, nknutt product)
        {
            int hash = default;
            // After this, seed stays below the modulus for every test in this method.
            seed %= (ulong)nknuvs.gpkltw(459);
            int state = nknuvs.gpkltw(40);
            while (true)
            {
                // The mask is fixed, so XOR-ing it in twice gives back the original state.
                state ^= nknuvs.gpkltw(963);
                switch (state)
                {
                    case 118:
                        // When the remainder reaches the threshold, the loop breaks before seed is
                        // changed by the XOR case.
                        if (seed % (ulong)nknuvs.gpkltw(461) >= (ulong)nknuvs.gpkltw(7)) break;
                        state = nknuvs.gpkltw(6);
                        continue;
                    case 119:
                        if (seed >= (ulong)nknuvs.gpkltw(460))
                        {
                            nknumg.kyfwdx(seed, key, product);
                            return;
                        }
                        state = 12;
                        continue;
                    case 120:
                        state = 2;
                        continue;
                    case 121:
                        seed ^= (ulong)nknuvs.gpkltw(462);
                        break;
                    // Any other state is reset to the entry value, never left as it stands.
                    default:
                        state = nknuvs.gpkltw(40);
                        continue;
                }
                break;
            }

            ulong remainder = seed % (ulong)nknuvs.gpkltw(463);
            int step = nknuvs.gpkltw(8);
            while (true)
            {
                step ^= nknuvs.gpkltw(33);
                switch (step)
                {
                    case 118:
                        hash = remainder.ToString(nknuvr.gpkltt(6672)).GetHashCode();
                        step = 11;
                        continue;
                    case 119:
                        step = 4;
                        continue;
                    case 120:
                        // The character count includes the suffix returned by nknuvr.gpkltt.
                        if (Enumerable.Count(
                                Enumerable.ToArray(hash.ToString() + nknuvr.gpkltt(6678))) >=
                            nknuvs.gpkltw(6)) break;
                        step = nknuvs.gpkltw(41);
                        continue;
                    case 121:
                        // Returning here ends the link without calling nknumg.kyfwdx.
                        return;
                    default:
                        step = nknuvs.gpkltw(8);
                        continue;
                }
                break;
            }

            nknumg.kyfwdx(seed, key, product);
        }
    }
}
