using System;
using System.Collections.Concurrent;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknumk
    {
        /// <summary>
        /// Returns nknuml.gesvts's result, or whether gpkltw(0) is nonzero when the step machine
        /// reaches its return case.
        /// </summary>
        internal static bool swrkur(ulong seed, string key, nknutt product)
        {
            string text = default;
            seed %= (ulong)nknuvs.gpkltw(474);
            // The decimal cast compares the full ulong exactly. A negative bound makes this false
            // and skips straight to nknuml.gesvts.
            if ((decimal)seed < new decimal(nknuvs.gpkltw(475)))
            {
                // The XOR applies only when the remainder is under the threshold, so the later
                // remainder depends on this choice.
                if (seed % (ulong)nknuvs.gpkltw(476) < (ulong)nknuvs.gpkltw(27))
                    seed ^= (ulong)nknuvs.gpkltw(477);
                ulong remainder = seed % (ulong)nknuvs.gpkltw(478);
                int step = nknuux.vxoyrw(94);
                int state = -7;
                while (true)
                {
                    // Both state and step are masked. Each inner case stores the masked form of
                    // the next step.
                    state ^= nknuvs.gpkltw(35);
                    switch (state)
                    {
                        case -118:
                            switch (step)
                            {
                                case -117:
                                    if (
                                        Enumerable.Count(
                                            Enumerable.ToArray(
                                                text + nknuvr.gpkltt(7427))) >=
                                        nknuvs.gpkltw(6))
                                        return nknuml.gesvts(seed, key, product);
                                    step = -6;
                                    break;
                                case -116:
                                    step = -8;
                                    break;
                                case -115:
                                    text = remainder.ToString(nknuvr.gpkltt(7550));
                                    step = nknuux.vxoyrw(88);
                                    break;
                                case -114:
                                    return nknuvs.gpkltw(0) != 0;
                                // An unmatched step changes the outer state instead of step.
                                default:
                                    state = -8;
                                    continue;
                            }
                            step ^= nknuvs.gpkltw(35);
                            break;
                        case -117:
                            state = -1;
                            continue;
                        case -116:
                            step = nknuux.vxoyrw(94);
                            state = -7;
                            continue;
                        case -115:
                            step ^= nknuvs.gpkltw(35);
                            break;
                    }
                    // After any break the state resets to one fixed value before the next pass.
                    state = IronXL.DataValidations.DataValidationsCollection.vunuvv(79);
                }
            }
            return nknuml.gesvts(seed, key, product);
        }
    }
}
