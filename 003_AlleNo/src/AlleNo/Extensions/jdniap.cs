namespace AlleNo.Extensions
{
    using System;
    using System.Linq;
    internal static class jdniap
    {
        internal static bool vyhbnk(ulong seed, string licenseKey, jdnijy product, out string message)
        {
            message = null;
            int hash = default;
            // Each link narrows the seed again with its own modulus before the hand-off thresholds
            // are checked.
            seed = seed % (ulong)jdnilx.uuqnfg(246);
            bool mix = false;
            bool searching = true;
            int state = jdniil.romidx(29);
            while (searching)
            {
                // The states are encoded: the assigned values are XORed with this mask and only
                // then matched.
                state ^= jdnilx.uuqnfg(1046);
                switch (state)
                {
                    case -62:
                        if (seed >= (ulong)jdnilx.uuqnfg(247))
                        {
                            return jdniaq.ocsplc(seed, licenseKey, product, out message);
                        }

                        state = -6;
                        break;
                    case -61:
                        // If the seed's residue meets the threshold, the search ends with mix
                        // still false, so the seed skips the XOR step.
                        if (seed % (ulong)jdnilx.uuqnfg(63) >= (ulong)jdnilx.uuqnfg(7))
                        {
                            searching = false;
                            break;
                        }

                        state = -4;
                        break;
                    case -60:
                        state = IronXL.WorkBook.kcnbhf(35);
                        break;
                    case -59:
                        mix = true;
                        searching = false;
                        break;
                    default:
                        state = jdniil.romidx(29);
                        break;
                }
            }

            // This remix happens at most once per call.
            if (mix)
            {
                seed = seed ^ (ulong)jdnilx.uuqnfg(248);
            }

            var remainder = seed % (ulong)jdnilx.uuqnfg(249);
            int step = jdnhxo.svgxts(56);
            // This loop has no exit condition; it ends only through a return.
            while (true)
            {
                step ^= jdnilx.uuqnfg(23);
                switch (step)
                {
                    case -61:
                        message = string.Format(jdnilw.uuqnfd(11943), seed);
                        step = -123;
                        break;
                    case -60:
                        hash = remainder.ToString(jdnilw.uuqnfd(11604)).GetHashCode();
                        step = -121;
                        break;
                    case -59:
                        message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1));
                        step = jdnhxo.svgxts(60);
                        break;
                    case -58:
                        step = -122;
                        break;
                    case -57:
                        // The hash is an int, so the digit count and sign of its text decide
                        // whether the hand-off happens here.
                        if (Enumerable.Count(Enumerable.ToArray(hash + jdnilw.uuqnfd(11594))) >= jdnilx.uuqnfg(6))
                        {
                            return jdniaq.ocsplc(seed, licenseKey, product, out message);
                        }

                        step = -125;
                        break;
                    case -56:
                        // Reports failure without setting a message beyond the null assigned at
                        // entry.
                        return jdnilx.uuqnfg(0) != 0;
                    default:
                        step = jdnhxo.svgxts(56);
                        break;
                }
            }
        }
    }
}
