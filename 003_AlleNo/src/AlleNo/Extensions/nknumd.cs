using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknumd
    {
        /// <summary>
        /// Same shape as the previous link. nknume.ppesej runs at most once, either from the early
        /// branch or after both loops break.
        /// </summary>
        internal static void jubfjb(ulong seed, string key, nknutt product)
        {
            int hash = default;
            // Reduces seed below this link's modulus. Each link reduces it again with its own
            // modulus, so seed only shrinks along the chain.
            seed %= (ulong)nknuvs.gpkltw(449);
            int state = IronXL.DataValidations.DataValidationsCollection.vunuvv(73);
            while (true)
            {
                // The state is unmasked on each pass, and every assignment below holds a masked
                // successor.
                state ^= nknuvs.gpkltw(702);
                switch (state)
                {
                    case -123:
                        if (seed >= (ulong)nknuvs.gpkltw(450))
                        {
                            nknume.ppesej(seed, key, product);
                            return;
                        }
                        state = -1;
                        continue;
                    case -122:
                        state = -2;
                        continue;
                    case -121:
                        if (seed % (ulong)nknuvs.gpkltw(451) >= (ulong)nknuvs.gpkltw(7)) break;
                        state = -16;
                        continue;
                    case -120:
                        seed ^= (ulong)nknuvs.gpkltw(452);
                        break;
                    // Any value not listed restarts from the same start value as the method entry.
                    default:
                        state = IronXL.DataValidations.DataValidationsCollection.vunuvv(73);
                        continue;
                }
                break;
            }

            ulong remainder = seed % (ulong)nknuvs.gpkltw(453);
            int step = IronXL.DataValidations.DataValidationsCollection.vunuvv(79);
            while (true)
            {
                step ^= nknuvs.gpkltw(1020);
                switch (step)
                {
                    case -119:
                        // Text length counts the minus sign of a negative hash, so -5 gives two
                        // characters plus the suffix.
                        if (Enumerable.Count(
                                Enumerable.ToArray(hash.ToString() + nknuvr.gpkltt(6868))) >=
                            nknuvs.gpkltw(6)) break;
                        step = -7;
                        continue;
                    case -118:
                        step = -1;
                        continue;
                    case -117:
                        // string.GetHashCode can be randomized per process, so this length test
                        // may go either way between runs.
                        hash = remainder.ToString(nknuvr.gpkltt(6879)).GetHashCode();
                        step = TorteNo.Properties.Resources.nntrle(102);
                        continue;
                    case -116:
                        // Leaving here ends the link without forwarding seed.
                        return;
                    default:
                        step = IronXL.DataValidations.DataValidationsCollection.vunuvv(79);
                        continue;
                }
                break;
            }

            nknume.ppesej(seed, key, product);
        }
    }
}
