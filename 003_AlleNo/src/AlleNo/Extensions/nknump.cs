using System;
using System.Collections.Concurrent;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknump
    {
        /// <summary>
        /// Returns nknumq.almvxd's result, or whether gpkltw(0) is nonzero when the machine takes
        /// its return case.
        /// </summary>
        internal static bool mfhkxz(ulong seed, string key, nknutt product)
        {
            string text = default;
            // Seed becomes smaller than this modulus. A zero value throws DivideByZeroException,
            // wrapped by nknumj.
            seed %= (ulong)nknuvs.gpkltw(497);
            if ((decimal)seed < new decimal(nknuvs.gpkltw(498)))
            {
                // Only seeds under the remainder threshold are flipped, so whether the XOR ran
                // depends on the earlier reduction.
                if (seed % (ulong)nknuvs.gpkltw(499) < (ulong)nknuvs.gpkltw(500))
                    seed ^= (ulong)nknuvs.gpkltw(501);
                ulong remainder = seed % (ulong)nknuvs.gpkltw(502);
                int step = IronXL.DataValidations.DataValidationsCollection.vunuvv(66);
                int state = nknuih.celawx(117);
                while (true)
                {
                    // The state is unmasked each pass, and every step case is followed by an XOR
                    // of step.
                    state ^= nknuvs.gpkltw(1094);
                    switch (state)
                    {
                        case -114:
                            state = -14;
                            continue;
                        case -113:
                            step = IronXL.DataValidations.DataValidationsCollection.vunuvv(66);
                            state = nknuih.celawx(117);
                            continue;
                        case -112:
                            switch (step)
                            {
                                case -119:
                                    step = -15;
                                    break;
                                case -118:
                                    if (
                                        Enumerable.Count(
                                            Enumerable.ToArray(
                                                text + nknuvr.gpkltt(6883))) >=
                                        nknuvs.gpkltw(6))
                                        return nknumq.almvxd(seed, key, product);
                                    step = -12;
                                    break;
                                case -117:
                                    // The remainder is formatted as text. An invalid format string
                                    // from nknuvr.gpkltt throws FormatException.
                                    text = remainder.ToString(nknuvr.gpkltt(6870));
                                    step = -14;
                                    break;
                                case -116:
                                    // A fixed result returned here ends the chain.
                                    return nknuvs.gpkltw(0) != 0;
                                default:
                                    state = -13;
                                    continue;
                            }
                            step ^= nknuvs.gpkltw(702);
                            break;
                        case -111:
                            step ^= nknuvs.gpkltw(702);
                            break;
                    }
                    // After any break the state is reset to a fixed value before the next
                    // unmasking.
                    state = nknuih.celawx(120);
                }
            }
            return nknumq.almvxd(seed, key, product);
        }
    }
}
