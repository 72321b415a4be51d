namespace AlleNo.Extensions
{
    using System;
    using System.Linq;
    internal static class jdnian
    {
        internal static bool fkyaig(ulong seed, string licenseKey, jdnijy product, out string message)
        {
            message = null;
            int hash = default;
            // The seed is reduced before any branch, so every later comparison works on a bounded
            // value rather than the caller's full range.
            seed = seed % (ulong)jdnilx.uuqnfg(237);
            bool mix = false;
            bool searching = true;
            int state = jdnilx.uuqnfg(963);
            // This loop only chooses between three exits: an early hand-off to the next link,
            // leaving with the seed unchanged, or leaving with the mix flag set.
            while (searching)
            {
                // Each pass XORs the state with a fixed mask before dispatch, so the case labels
                // are the masked values and not the assigned ones.
                state ^= jdnilx.uuqnfg(67);
                switch (state)
                {
                    case 59:
                        if (seed >= (ulong)jdnilx.uuqnfg(238))
                        {
                            return jdniao.uytwlr(seed, licenseKey, product, out message);
                        }

                        state = 125;
                        break;
                    case 60:
                        if (seed % (ulong)jdnilx.uuqnfg(239) >= (ulong)jdnilx.uuqnfg(7))
                        {
                            searching = false;
                            break;
                        }

                        state = 127;
                        break;
                    case 61:
                        state = 124;
                        break;
                    case 62:
                        mix = true;
                        searching = false;
                        break;
                    // An unmatched state restarts the walk from the initial value rather than
                    // throwing, so the loop only ends through one of the exits.
                    default:
                        state = jdnilx.uuqnfg(963);
                        break;
                }
            }

            // The XOR runs only on the path that set the flag, so the seed passed on differs by
            // path.
            if (mix)
            {
                seed = seed ^ (ulong)jdnilx.uuqnfg(240);
            }

            var remainder = seed % (ulong)jdnilx.uuqnfg(7);
            int step = IronSoftware.Exceptions.LicensingException.kfUBLFPaRFGw(42);
            // This loop has no condition; it ends only by returning, either through the next link
            // or with a false result.
            while (true)
            {
                step ^= jdnilx.uuqnfg(316);
                switch (step)
                {
                    case -54:
                        message = string.Format(jdnilw.uuqnfd(11980), seed);
                        step = -6;
                        break;
                    case -53:
                        step = -4;
                        break;
                    case -52:
                        // The test counts the characters of the hash text plus a suffix, so
                        // whether it hands off depends on how many digits the hash has.
                        if (Enumerable.Count(Enumerable.ToArray(hash + jdnilw.uuqnfd(12029))) >= jdnilx.uuqnfg(6))
                        {
                            return jdniao.uytwlr(seed, licenseKey, product, out message);
                        }

                        step = -3;
                        break;
                    case -51:
                        // The Substring result is discarded, so this step leaves the message
                        // unchanged.
                        message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1));
                        step = -8;
                        break;
                    case -50:
                        hash = remainder.ToString(jdnilw.uuqnfd(12020)).GetHashCode();
                        step = -5;
                        break;
                    case -49:
                        // Returning from here skips the rest of the chain and reports failure.
                        return jdnilx.uuqnfg(0) != 0;
                    default:
                        step = IronSoftware.Exceptions.LicensingException.kfUBLFPaRFGw(42);
                        break;
                }
            }
        }
    }
}
