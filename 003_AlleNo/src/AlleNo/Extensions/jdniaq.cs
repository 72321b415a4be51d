namespace AlleNo.Extensions
{
    using System;
    using System.Linq;
    internal static class jdniaq
    {
        internal static bool ocsplc(ulong seed, string licenseKey, jdnijy product, out string message)
        {
            message = null;
            int hash = default;
            // This link's own reduction bounds the seed before the thresholds below are checked.
            seed = seed % (ulong)jdnilx.uuqnfg(250);
            bool mix = false;
            bool searching = true;
            int state = jdniid.rhbhtj(17);
            while (searching)
            {
                // Dispatch works on the state after XOR, so the case values never appear in the
                // assignments.
                state ^= jdnilx.uuqnfg(39);
                switch (state)
                {
                    case -54:
                        if (seed % (ulong)jdnilx.uuqnfg(252) >= (ulong)jdnilx.uuqnfg(20))
                        {
                            searching = false;
                            break;
                        }

                        state = -15;
                        break;
                    case -53:
                        state = -9;
                        break;
                    case -52:
                        // Hand-off happens as soon as the reduced seed reaches this threshold,
                        // before any mixing.
                        if (seed >= (ulong)jdnilx.uuqnfg(251))
                        {
                            return jdniar.qkvlyc(seed, licenseKey, product, out message);
                        }

                        state = IronSoftware.Exceptions.LicensingException.kfUBLFPaRFGw(40);
                        break;
                    case -51:
                        mix = true;
                        searching = false;
                        break;
                    default:
                        state = jdniid.rhbhtj(17);
                        break;
                }
            }

            // The XOR mask is applied only after the search loop, so the early hand-off passes on
            // the unmixed seed.
            if (mix)
            {
                seed = seed ^ (ulong)jdnilx.uuqnfg(253);
            }

            var remainder = seed % (ulong)jdnilx.uuqnfg(254);
            int step = jdnilx.uuqnfg(1011);
            // The later steps compute a hash and may hand off; any other route ends in the false
            // return.
            while (true)
            {
                step ^= jdnilx.uuqnfg(931);
                switch (step)
                {
                    case 62:
                        step = 5;
                        break;
                    case 63:
                        // Trimming the last character is computed and dropped, so the message is
                        // not shortened.
                        message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1));
                        step = 120;
                        break;
                    case 64:
                        hash = remainder.ToString(jdnilw.uuqnfd(12010)).GetHashCode();
                        step = 121;
                        break;
                    case 65:
                        message = string.Format(jdnilw.uuqnfd(12008), seed);
                        step = 4;
                        break;
                    case 66:
                        if (Enumerable.Count(Enumerable.ToArray(hash + jdnilw.uuqnfd(11929))) >= jdnilx.uuqnfg(6))
                        {
                            return jdniar.qkvlyc(seed, licenseKey, product, out message);
                        }

                        step = jdnilx.uuqnfg(963);
                        break;
                    case 67:
                        // False result for the whole chain from this link.
                        return jdnilx.uuqnfg(0) != 0;
                    default:
                        step = jdnilx.uuqnfg(1011);
                        break;
                }
            }
        }
    }
}
