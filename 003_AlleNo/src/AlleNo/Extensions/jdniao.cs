namespace AlleNo.Extensions
{
    using System;
    using System.Linq;
    internal static class jdniao
    {
        internal static bool uytwlr(ulong seed, string licenseKey, jdnijy product, out string message)
        {
            message = null;
            int hash = default;
            // A different modulus applies here than in the caller, so each link narrows the seed
            // again instead of relying on the previous reduction.
            seed = seed % (ulong)jdnilx.uuqnfg(241);
            bool mix = false;
            bool searching = true;
            int state = IronSoftware.Exceptions.LicensingException.kfUBLFPaRFGw(36);
            // The start state comes from a helper call, so the first case reached can't be read
            // from this method alone.
            while (searching)
            {
                // XOR dispatch as in the other links: a case runs when the mask applied to the
                // stored state gives its label.
                state ^= jdnilx.uuqnfg(525);
                switch (state)
                {
                    case -61:
                        if (seed >= (ulong)jdnilx.uuqnfg(242))
                        {
                            return jdniap.vyhbnk(seed, licenseKey, product, out message);
                        }

                        state = -14;
                        break;
                    case -60:
                        if (seed % (ulong)jdnilx.uuqnfg(243) >= (ulong)jdnilx.uuqnfg(20))
                        {
                            searching = false;
                            break;
                        }

                        state = -16;
                        break;
                    case -59:
                        state = -13;
                        break;
                    case -58:
                        mix = true;
                        searching = false;
                        break;
                    default:
                        state = IronSoftware.Exceptions.LicensingException.kfUBLFPaRFGw(36);
                        break;
                }
            }

            // The seed is remixed only when the search ended through the flag-setting case.
            if (mix)
            {
                seed = seed ^ (ulong)jdnilx.uuqnfg(244);
            }

            var remainder = seed % (ulong)jdnilx.uuqnfg(245);
            int step = jdniil.romidx(29);
            // The chain continues only through the hash-length test or the early seed test;
            // otherwise this returns false.
            while (true)
            {
                step ^= jdnilx.uuqnfg(1053);
                switch (step)
                {
                    case -58:
                        hash = remainder.ToString(jdnilw.uuqnfd(11920)).GetHashCode();
                        step = -12;
                        break;
                    case -57:
                        // Substring returns a new string that is not kept, so message keeps its
                        // formatted value.
                        message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1));
                        step = -10;
                        break;
                    case -56:
                        message = string.Format(jdnilw.uuqnfd(11926), seed);
                        step = jdniid.rhbhtj(25);
                        break;
                    case -55:
                        if (Enumerable.Count(Enumerable.ToArray(hash + jdnilw.uuqnfd(11910))) >= jdnilx.uuqnfg(6))
                        {
                            return jdniap.vyhbnk(seed, licenseKey, product, out message);
                        }

                        step = -11;
                        break;
                    case -54:
                        step = -9;
                        break;
                    case -53:
                        // Failure exit, reached when neither hand-off condition held.
                        return jdnilx.uuqnfg(0) != 0;
                    default:
                        step = jdniil.romidx(29);
                        break;
                }
            }
        }
    }
}
