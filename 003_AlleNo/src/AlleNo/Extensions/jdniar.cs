namespace AlleNo.Extensions
{
    using System;
    using System.Linq;
    internal static class jdniar
    {
        internal static bool qkvlyc(ulong seed, string licenseKey, jdnijy product, out string message)
        {
            message = null;
            int hash = default;
            // Each link reduces the seed by its own modulus, so values differ at each hand-off.
            seed = seed % (ulong)jdnilx.uuqnfg(255);
            bool mix = false;
            bool searching = true;
            int state = jdnilx.uuqnfg(1);
            while (searching)
            {
                // The state is unscrambled by XOR on every pass before the switch.
                state ^= jdnilx.uuqnfg(1046);
                switch (state)
                {
                    case 54:
                        state = 15;
                        break;
                    case 55:
                        // If the residue meets the bound, the loop stops without mixing, so the
                        // plain reduced seed reaches the remainder step.
                        if (seed % (ulong)jdnilx.uuqnfg(257) >= (ulong)jdnilx.uuqnfg(12))
                        {
                            searching = false;
                            break;
                        }

                        state = 0;
                        break;
                    case 56:
                        if (seed >= (ulong)jdnilx.uuqnfg(256))
                        {
                            return jdnias.ahgahv(seed, licenseKey, product, out message);
                        }

                        state = 14;
                        break;
                    case 57:
                        mix = true;
                        searching = false;
                        break;
                    default:
                        state = jdnilx.uuqnfg(1);
                        break;
                }
            }

            // The seed is XORed here only on the mix path.
            if (mix)
            {
                seed = seed ^ (ulong)jdnilx.uuqnfg(258);
            }

            // The remainder feeds only the hash text; the seed passed forward is the mixed or
            // unmixed value, not the remainder.
            var remainder = seed % (ulong)jdnilx.uuqnfg(8);
            int step = jdnhxo.svgxts(58);
            while (true)
            {
                step ^= jdnilx.uuqnfg(23);
                switch (step)
                {
                    case -61:
                        step = -125;
                        break;
                    case -60:
                        message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1));
                        step = -120;
                        break;
                    case -59:
                        hash = remainder.ToString(jdnilw.uuqnfd(11961)).GetHashCode();
                        step = -122;
                        break;
                    case -58:
                        // Hand-off depends on the length of the hash text with a fixed suffix, not
                        // on its numeric value.
                        if (Enumerable.Count(Enumerable.ToArray(hash + jdnilw.uuqnfd(11967))) >= jdnilx.uuqnfg(6))
                        {
                            return jdnias.ahgahv(seed, licenseKey, product, out message);
                        }

                        step = jdnhxo.svgxts(61);
                        break;
                    case -57:
                        message = string.Format(jdnilw.uuqnfd(11958), seed);
                        step = -124;
                        break;
                    case -56:
                        // Failure exit of this link.
                        return jdnilx.uuqnfg(0) != 0;
                    default:
                        step = jdnhxo.svgxts(58);
                        break;
                }
            }
        }
    }
}
