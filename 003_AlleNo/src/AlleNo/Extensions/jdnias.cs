namespace AlleNo.Extensions
{
    using System;
    using System.Linq;
    internal static class jdnias
    {
        internal static bool ahgahv(ulong seed, string licenseKey, jdnijy product, out string message)
        {
            message = null;
            int hash = default;
            // This reduction keeps the seed below this link's modulus for the comparisons that
            // follow.
            seed = seed % (ulong)jdnilx.uuqnfg(259);
            bool mix = false;
            bool searching = true;
            int state = jdniil.romidx(24);
            while (searching)
            {
                // The case labels are the XOR-decoded states; an unknown value restarts the walk
                // instead of failing.
                state ^= jdnilx.uuqnfg(21);
                switch (state)
                {
                    case -68:
                        state = -6;
                        break;
                    case -67:
                        if (seed % (ulong)jdnilx.uuqnfg(261) >= (ulong)jdnilx.uuqnfg(46))
                        {
                            searching = false;
                            break;
                        }

                        state = -7;
                        break;
                    case -66:
                        // When the reduced seed reaches the threshold, control passes to the next
                        // link and the rest of this method is skipped.
                        if (seed >= (ulong)jdnilx.uuqnfg(260))
                        {
                            return jdniat.hrobrt(seed, licenseKey, product, out message);
                        }

                        state = -5;
                        break;
                    case -65:
                        mix = true;
                        searching = false;
                        break;
                    default:
                        state = jdniil.romidx(24);
                        break;
                }
            }

            // The mask is applied at most once and only after the flag-setting case.
            if (mix)
            {
                seed = seed ^ (ulong)jdnilx.uuqnfg(262);
            }

            var remainder = seed % (ulong)jdnilx.uuqnfg(263);
            int step = jdnhyr.nnveaj(68);
            while (true)
            {
                step ^= jdnilx.uuqnfg(67);
                switch (step)
                {
                    case -61:
                        message = string.Format(jdnilw.uuqnfd(11597), seed);
                        step = -123;
                        break;
                    case -60:
                        message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1));
                        step = jdnhyr.nnveaj(70);
                        break;
                    case -59:
                        step = -124;
                        break;
                    case -58:
                        // The hash text is built from the decimal form of the int hash, so a
                        // negative value adds a sign character to the count.
                        if (Enumerable.Count(Enumerable.ToArray(hash + jdnilw.uuqnfd(11634))) >= jdnilx.uuqnfg(6))
                        {
                            return jdniat.hrobrt(seed, licenseKey, product, out message);
                        }

                        step = -126;
                        break;
                    case -57:
                        hash = remainder.ToString(jdnilw.uuqnfd(11636)).GetHashCode();
                        step = -121;
                        break;
                    case -56:
                        // Returns false; the out message keeps whatever this method assigned
                        // earlier.
                        return jdnilx.uuqnfg(0) != 0;
                    default:
                        step = jdnhyr.nnveaj(68);
                        break;
                }
            }
        }
    }
}
