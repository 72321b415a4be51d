using System;
using System.Collections.Concurrent;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknumg
    {
        /// <summary>
        /// Forwards to nknumh.qhsmyj at most once, from the early branch or after both loops. Key
        /// and product are never altered.
        /// </summary>
        internal static void kyfwdx(ulong seed, string key, nknutt product)
        {
            int hash = default;
            // Repeated reduction means seed here is below both this modulus and every earlier one.
            seed %= (ulong)nknuvs.gpkltw(464);
            int state = nknuvs.gpkltw(6);
            while (true)
            {
                // The state is XOR-unmasked on every pass, so a case stores its successor in
                // masked form.
                state ^= nknuvs.gpkltw(963);
                switch (state)
                {
                    case 120:
                        state = nknuvs.gpkltw(5);
                        continue;
                    case 121:
                        if (seed >= (ulong)nknuvs.gpkltw(465))
                        {
                            nknumh.qhsmyj(seed, key, product);
                            return;
                        }
                        state = 0;
                        continue;
                    case 122:
                        if (seed % (ulong)nknuvs.gpkltw(466) >= (ulong)nknuvs.gpkltw(6)) break;
                        state = 1;
                        continue;
                    case 123:
                        // The XOR runs only on this path, so the remainder below depends on which
                        // branch ended the loop.
                        seed ^= (ulong)nknuvs.gpkltw(467);
                        break;
                    default:
                        state = nknuvs.gpkltw(6);
                        continue;
                }
                break;
            }

            // The remainder is taken after any XOR, from the seed as it is then.
            ulong remainder = seed % (ulong)nknuvs.gpkltw(388);
            int step = IronXL.DataValidations.DataValidationsCollection.vunuvv(66);
            while (true)
            {
                step ^= nknuvs.gpkltw(963);
                switch (step)
                {
                    case -120:
                        step = -14;
                        continue;
                    case -119:
                        // The format string comes from nknuvr.gpkltt. An invalid format makes
                        // ulong.ToString throw FormatException.
                        hash = remainder.ToString(nknuvr.gpkltt(6669)).GetHashCode();
                        step = -16;
                        continue;
                    case -118:
                        if (Enumerable.Count(
                                Enumerable.ToArray(hash.ToString() + nknuvr.gpkltt(6771))) >=
                            nknuvs.gpkltw(6)) break;
                        step = -15;
                        continue;
                    case -117:
                        // This exit skips the forward to nknumh.qhsmyj.
                        return;
                    default:
                        step = IronXL.DataValidations.DataValidationsCollection.vunuvv(66);
                        continue;
                }
                break;
            }

            nknumh.qhsmyj(seed, key, product);
        }
    }
}
