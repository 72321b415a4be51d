using System;
using System.Collections.Concurrent;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknumm
    {
        /// <summary>
        /// Forwards to nknumn.afbvdj, or returns whether gpkltw(0) is nonzero when the step machine
        /// hits that case.
        /// </summary>
        internal static bool ibrrmw(ulong seed, string key, nknutt product)
        {
            string text = default;
            // Repeated reduction keeps seed below every modulus applied so far.
            seed %= (ulong)nknuvs.gpkltw(484);
            // The bound is converted from an int. A negative bound means the machine never runs.
            if ((decimal)seed < new decimal(nknuvs.gpkltw(485)))
            {
                // Seeds with a small remainder are flipped before the remainder is taken, so the
                // same input can give different text.
                if (seed % (ulong)nknuvs.gpkltw(11) < (ulong)nknuvs.gpkltw(486))
                    seed ^= (ulong)nknuvs.gpkltw(487);
                ulong remainder = seed % (ulong)nknuvs.gpkltw(488);
                int step = IronXL.DataValidations.DataValidationsCollection.vunuvv(82);
                int state = nknusm.axaslw(87);
                while (true)
                {
                    // The state is XOR-unmasked with a fixed mask, so each assignment below stores
                    // a masked value.
                    state ^= nknuvs.gpkltw(1011);
                    switch (state)
                    {
                        case -122:
                            switch (step)
                            {
                                case -123:
                                    if (
                                        Enumerable.Count(
                                            Enumerable.ToArray(
                                                text + nknuvr.gpkltt(7495))) >=
                                        nknuvs.gpkltw(6))
                                        return nknumn.afbvdj(seed, key, product);
                                    step = -5;
                                    break;
                                case -122:
                                    // The format comes from nknuvr.gpkltt. An invalid format
                                    // throws FormatException, which nknumj wraps.
                                    text = remainder.ToString(nknuvr.gpkltt(6840));
                                    step = -10;
                                    break;
                                case -121:
                                    step = TorteNo.Properties.Resources.nntrle(91);
                                    break;
                                case -120:
                                    return nknuvs.gpkltw(0) != 0;
                                // Unknown steps move the outer machine, not step itself.
                                default:
                                    state = -13;
                                    continue;
                            }
                            step ^= nknuvs.gpkltw(33);
                            break;
                        case -121:
                            state = -4;
                            continue;
                        case -120:
                            step = IronXL.DataValidations.DataValidationsCollection.vunuvv(82);
                            state = nknusm.axaslw(87);
                            continue;
                        case -119:
                            step ^= nknuvs.gpkltw(33);
                            break;
                    }
                    // Every break sends the state back to one fixed value.
                    state = IronXL.DataValidations.DataValidationsCollection.vunuvv(73);
                }
            }
            return nknumn.afbvdj(seed, key, product);
        }
    }
}
