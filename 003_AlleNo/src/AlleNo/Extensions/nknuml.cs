using System;
using System.Collections.Concurrent;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknuml
    {
        /// <summary>
        /// Returns nknumm.ibrrmw's result or whether gpkltw(0) is nonzero. key and product pass
        /// through unchanged.
        /// </summary>
        internal static bool gesvts(ulong seed, string key, nknutt product)
        {
            string text = default;
            // Seed is reduced again. A zero modulus throws DivideByZeroException, which nknumj
            // turns into a LicensingException.
            seed %= (ulong)nknuvs.gpkltw(479);
            // A seed at or above the bound skips the whole machine and goes straight on.
            if ((decimal)seed < new decimal(nknuvs.gpkltw(51)))
            {
                if (seed % (ulong)nknuvs.gpkltw(480) < (ulong)nknuvs.gpkltw(481))
                    seed ^= (ulong)nknuvs.gpkltw(482);
                ulong remainder = seed % (ulong)nknuvs.gpkltw(483);
                int step = nknuvs.gpkltw(0);
                int state = 0;
                while (true)
                {
                    // The state is unmasked each pass. Each step case is followed by an XOR of
                    // step with the fixed mask.
                    state ^= nknuvs.gpkltw(1020);
                    switch (state)
                    {
                        case 114:
                            switch (step)
                            {
                                case 116:
                                    text = remainder.ToString(nknuvr.gpkltt(7522));
                                    step = 2;
                                    break;
                                case 117:
                                    step = nknuvs.gpkltw(1);
                                    break;
                                case 118:
                                    // text is null until the formatting case runs. Concatenating
                                    // null adds nothing, so only the suffix is counted then.
                                    if (
                                        Enumerable.Count(
                                            Enumerable.ToArray(
                                                text + nknuvr.gpkltt(7526))) >=
                                        nknuvs.gpkltw(6))
                                        return nknumm.ibrrmw(seed, key, product);
                                    step = 3;
                                    break;
                                case 119:
                                    // This ends the chain here with a fixed result instead of
                                    // forwarding.
                                    return nknuvs.gpkltw(0) != 0;
                                default:
                                    state = 6;
                                    continue;
                            }
                            step ^= nknuvs.gpkltw(35);
                            break;
                        case 115:
                            step = nknuvs.gpkltw(0);
                            state = 0;
                            continue;
                        case 116:
                            state = 1;
                            continue;
                        case 117:
                            step ^= nknuvs.gpkltw(35);
                            break;
                    }
                    // Every break resets the state to the same value before unmasking.
                    state = nknuvs.gpkltw(12);
                }
            }
            return nknumm.ibrrmw(seed, key, product);
        }
    }
}
