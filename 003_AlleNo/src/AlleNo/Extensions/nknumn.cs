using System;
using System.Collections.Concurrent;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknumn
    {
        /// <summary>
        /// Returns the result of nknumo.ejpsbq, or whether gpkltw(0) is nonzero if the step machine
        /// returns first.
        /// </summary>
        internal static bool afbvdj(ulong seed, string key, nknutt product)
        {
            string text = default;
            // After this line seed is below the modulus, and the modulus must be nonzero.
            seed %= (ulong)nknuvs.gpkltw(489);
            if ((decimal)seed < new decimal(nknuvs.gpkltw(32)))
            {
                // The remainder threshold decides whether seed is flipped. Only flipped seeds
                // carry the XOR into later links.
                if (seed % (ulong)nknuvs.gpkltw(340) < (ulong)nknuvs.gpkltw(490))
                    seed ^= (ulong)nknuvs.gpkltw(491);
                ulong remainder = seed % (ulong)nknuvs.gpkltw(492);
                int step = IronXL.DataValidations.DataValidationsCollection.vunuvv(79);
                int state = -7;
                while (true)
                {
                    // The state is masked every pass, and step is masked after each inner case.
                    // Both store successors in masked form.
                    state ^= nknuvs.gpkltw(1093);
                    switch (state)
                    {
                        case -117:
                            step = IronXL.DataValidations.DataValidationsCollection.vunuvv(79);
                            state = -7;
                            continue;
                        case -116:
                            state = -5;
                            continue;
                        case -115:
                            switch (step)
                            {
                                case -118:
                                    text = remainder.ToString(nknuvr.gpkltt(6823));
                                    step = -8;
                                    break;
                                case -117:
                                    step = -1;
                                    break;
                                case -116:
                                    // The length test counts digits of the remainder text plus the
                                    // suffix, so remainder 42 contributes two characters.
                                    if (
                                        Enumerable.Count(
                                            Enumerable.ToArray(
                                                text + nknuvr.gpkltt(6821))) >=
                                        nknuvs.gpkltw(6))
                                        return nknumo.ejpsbq(seed, key, product);
                                    step = nknuux.vxoyrw(94);
                                    break;
                                case -115:
                                    // A fixed result returned here stops the chain.
                                    return nknuvs.gpkltw(0) != 0;
                                default:
                                    // An unmatched step jumps the outer state instead of looping
                                    // on step.
                                    state = TorteNo.Properties.Resources.nntrle(102);
                                    continue;
                            }
                            step ^= nknuvs.gpkltw(35);
                            break;
                        case -114:
                            step ^= nknuvs.gpkltw(35);
                            break;
                    }
                    // After any break the state resets to the same value before the next pass.
                    state = IronXL.DataValidations.DataValidationsCollection.vunuvv(71);
                }
            }
            return nknumo.ejpsbq(seed, key, product);
        }
    }
}
