using System;
using System.Collections.Concurrent;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknumo
    {
        /// <summary>
        /// Returns nknump.mfhkxz's result, or whether gpkltw(0) is nonzero when the step machine
        /// returns early.
        /// </summary>
        internal static bool ejpsbq(ulong seed, string key, nknutt product)
        {
            string text = default;
            // Reduction here also bounds seed for the following link. Zero as the modulus throws.
            seed %= (ulong)nknuvs.gpkltw(493);
            // The comparison is exact through decimal. Seeds at or above the bound go straight to
            // nknump.mfhkxz.
            if ((decimal)seed < new decimal(nknuvs.gpkltw(58)))
            {
                if (seed % (ulong)nknuvs.gpkltw(494) < (ulong)nknuvs.gpkltw(406))
                    seed ^= (ulong)nknuvs.gpkltw(495);
                ulong remainder = seed % (ulong)nknuvs.gpkltw(496);
                int step = nknuvs.gpkltw(6);
                int state = -22;
                while (true)
                {
                    // Outer states are masked with one value and steps with another. Each case
                    // stores its successor pre-masked.
                    state ^= nknuvs.gpkltw(963);
                    switch (state)
                    {
                        case -115:
                            switch (step)
                            {
                                case 122:
                                    // text is null before formatting. Concatenation then yields
                                    // only the suffix, and its length alone is compared.
                                    if (
                                        Enumerable.Count(
                                            Enumerable.ToArray(
                                                text + nknuvr.gpkltt(6790))) >=
                                        nknuvs.gpkltw(6))
                                        return nknump.mfhkxz(seed, key, product);
                                    step = 5;
                                    break;
                                case 123:
                                    text = remainder.ToString(nknuvr.gpkltt(6900));
                                    step = 2;
                                    break;
                                case 124:
                                    step = nknuvs.gpkltw(7);
                                    break;
                                case 125:
                                    // Stops the chain with a fixed result instead of forwarding.
                                    return nknuvs.gpkltw(0) != 0;
                                default:
                                    state = -11;
                                    continue;
                            }
                            step ^= nknuvs.gpkltw(702);
                            break;
                        case -114:
                            state = -12;
                            continue;
                        case -113:
                            step = nknuvs.gpkltw(6);
                            state = -22;
                            continue;
                        case -112:
                            step ^= nknuvs.gpkltw(702);
                            break;
                    }
                    // Every break resets the state to one fixed value.
                    state = nknuux.vxoyrw(86);
                }
            }
            return nknump.mfhkxz(seed, key, product);
        }
    }
}
