namespace AlleNo.Extensions
{
    using System;
    using System.Linq;
    internal static class jdniat
    {
        internal static bool hrobrt(ulong seed, string licenseKey, jdnijy product, out string message)
        {
            message = null;
            int hash = default;
            // Last reducing link; what it passes on goes to the method that timestamps the seed.
            seed = seed % (ulong)jdnilx.uuqnfg(264);
            bool mix = false;
            bool searching = true;
            int state = jdniil.romidx(24);
            while (searching)
            {
                // The state is XORed on each pass, so control flow follows the decoded values.
                state ^= jdnilx.uuqnfg(67);
                switch (state)
                {
                    case -72:
                        state = IronSoftware.Exceptions.LicensingException.kfUBLFPaRFGw(42);
                        break;
                    case -71:
                        // The early hand-off sends the reduced, unmixed seed on.
                        if (seed >= (ulong)jdnilx.uuqnfg(265))
                        {
                            return jdniau.tulvdf(seed, licenseKey, product, out message);
                        }

                        state = -5;
                        break;
                    case -70:
                        if (seed % (ulong)jdnilx.uuqnfg(266) >= (ulong)jdnilx.uuqnfg(14))
                        {
                            searching = false;
                            break;
                        }

                        state = -6;
                        break;
                    case -69:
                        mix = true;
                        searching = false;
                        break;
                    default:
                        state = jdniil.romidx(24);
                        break;
                }
            }

            // Remix only after the flag path.
            if (mix)
            {
                seed = seed ^ (ulong)jdnilx.uuqnfg(267);
            }

            var remainder = seed % (ulong)jdnilx.uuqnfg(268);
            int step = jdnilx.uuqnfg(4);
            while (true)
            {
                step ^= jdnilx.uuqnfg(67);
                switch (step)
                {
                    case 68:
                        message = string.Format(jdnilw.uuqnfd(11619), seed);
                        step = 4;
                        break;
                    case 69:
                        message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1));
                        step = 8;
                        break;
                    case 70:
                        // The hash-length test decides whether this link continues the chain or
                        // falls through to the false return.
                        if (Enumerable.Count(Enumerable.ToArray(hash + jdnilw.uuqnfd(11542))) >= jdnilx.uuqnfg(6))
                        {
                            return jdniau.tulvdf(seed, licenseKey, product, out message);
                        }

                        step = jdnilx.uuqnfg(8);
                        break;
                    case 71:
                        hash = remainder.ToString(jdnilw.uuqnfd(11521)).GetHashCode();
                        step = 7;
                        break;
                    case 72:
                        step = 9;
                        break;
                    case 73:
                        // Failure exit.
                        return jdnilx.uuqnfg(0) != 0;
                    default:
                        step = jdnilx.uuqnfg(4);
                        break;
                }
            }
        }
    }
}
