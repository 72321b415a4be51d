using System;
using System.Collections.Concurrent;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknumr
    {
        /// <summary>
        /// Returns nknums.ppfyqh's result, or whether gpkltw(0) is nonzero when the step machine
        /// reaches that case.
        /// </summary>
        internal static bool xbloyx(ulong seed, string key, nknutt product)
        {
            string text = default;
            // A zero modulus throws DivideByZeroException, which nknumj surfaces as a
            // LicensingException.
            seed %= (ulong)nknuvs.gpkltw(508);
            // The decimal comparison is exact. A negative bound skips the machine and forwards at
            // once.
            if ((decimal)seed < new decimal(nknuvs.gpkltw(44)))
            {
                // Seeds with a small remainder are flipped, which changes both the remainder text
                // and the seed passed on.
                if (seed % (ulong)nknuvs.gpkltw(509) < (ulong)nknuvs.gpkltw(510))
                    seed ^= (ulong)nknuvs.gpkltw(511);
                ulong remainder = seed % (ulong)nknuvs.gpkltw(512);
                int step = nknuvs.gpkltw(54);
                int state = nknuvs.gpkltw(20);
                while (true)
                {
                    // The state is unmasked with a fixed value, and step with another after every
                    // inner case.
                    state ^= nknuvs.gpkltw(1092);
                    switch (state)
                    {
                        case 114:
                            step = nknuvs.gpkltw(54);
                            state = nknuvs.gpkltw(20);
                            continue;
                        case 115:
                            switch (step)
                            {
                                case 119:
                                    text = remainder.ToString(nknuvr.gpkltt(6719));
                                    step = nknuvs.gpkltw(1);
                                    break;
                                case 120:
                                    step = 0;
                                    break;
                                case 121:
                                    // Concatenation with a null text counts only the suffix.
                                    // Remainder 123 adds three characters.
                                    if (
                                        Enumerable.Count(
                                            Enumerable.ToArray(
                                                text + nknuvr.gpkltt(6717))) >=
                                        nknuvs.gpkltw(6))
                                        return nknums.ppfyqh(seed, key, product);
                                    step = 2;
                                    break;
                                case 122:
                                    // Returning here ends the chain with a fixed result.
                                    return nknuvs.gpkltw(0) != 0;
                                default:
                                    state = 11;
                                    continue;
                            }
                            step ^= nknuvs.gpkltw(702);
                            break;
                        case 116:
                            state = 13;
                            continue;
                        case 117:
                            step ^= nknuvs.gpkltw(702);
                            break;
                    }
                    // After any break the state resets to one fixed value before the next pass.
                    state = nknuvs.gpkltw(41);
                }
            }
            return nknums.ppfyqh(seed, key, product);
        }
    }
}
