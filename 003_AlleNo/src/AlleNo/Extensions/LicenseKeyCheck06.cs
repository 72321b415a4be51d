using System.Linq;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// This is the sixth step: reduce the seed, choose whether to mix it, bucket it, then either
    /// continue to step seven or stop.
    /// </summary>
    static class LicenseKeyCheck06
    {
        internal static bool Verify(ulong seed, string licenseKey, ffeunr product, out string message)
        {
            int hash = 0;
            message = string.Empty;
            // The seed is reduced modulo this step's divisor. This keeps the threshold and
            // remainder tests within a bounded range.
            seed %= (ulong)((long) ffeupq.oktnyn(93));
            int state = IronXL.Options.LoadingOptions.aukgyo(83);
            bool? scrambleSeed = null;
            // The state loop is XOR-driven. Only the listed cases change scrambleSeed or return,
            // and every other state falls back to the start.
            while (scrambleSeed == null)
            {
                state ^= ffeupq.oktnyn(575);
                switch (state)
                {
                    case -115:
                        // This case gets its next state from a lookup helper instead of a literal.
                        state = ffeuoa.dpyrwh(107);
                        break;
                    case -114:
                        // When this threshold is met, the seed goes on to step seven unmixed.
                        if (seed >= (ulong)((long) ffeupq.oktnyn(94)))
                            return LicenseKeyCheck07.Verify(seed, licenseKey, product, out message);
                        state = -28;
                        break;
                    case -113:
                        // The remainder test selects between leaving the seed unmixed and
                        // continuing to another state.
                        if (seed % (ulong)((long) ffeupq.oktnyn(95)) >= (ulong)((long) ffeupq.oktnyn(8)))
                            scrambleSeed = false;
                        else
                            state = -5;
                        break;
                    case -112:
                        scrambleSeed = true;
                        break;
                    default:
                        state = IronXL.Options.LoadingOptions.aukgyo(83);
                        break;
                }
            }
            // The seed is mixed with this step's own table value, and only when the loop chose to
            // scramble.
            if (scrambleSeed == true)
                seed ^= (ulong)ffeupq.oktnyn(96);
            // The bucket is the reduced seed modulo a table value. It always ends up smaller than
            // that divisor.
            ulong bucket = seed % (ulong)((long) ffeupq.oktnyn(97));
            int step = ffeubq.cmdtyh(70);
            while (true)
            {
                step ^= ffeupq.oktnyn(885);
                switch (step)
                {
                    case -113:
                        // The message is overwritten with the formatted seed. Earlier text in it
                        // is discarded.
                        message = string.Format(ffeupp.oktnyk(30992), seed);
                        step = -3;
                        break;
                    case -112:
                        message.Substring(ffeupq.oktnyn(0), message.Length - ffeupq.oktnyn(1));
                        step = -7;
                        break;
                    case -111:
                        step = -4;
                        break;
                    case -110:
                        // The hash comes from the bucket text in a given format, not from the
                        // numeric bucket directly.
                        hash = bucket.ToString(ffeupp.oktnyk(30988)).GetHashCode();
                        step = -2;
                        break;
                    case -109:
                        // The character count of the hash text with a suffix decides whether
                        // control passes to step seven.
                        if (new StringBuilder().Append(hash.ToString()).Append(ffeupp.oktnyk(31038)).ToString().ToArray().Count() >= ffeupq.oktnyn(6))
                            return LicenseKeyCheck07.Verify(seed, licenseKey, product, out message);
                        step = -30;
                        break;
                    case -108:
                        // This is a terminal result: the comparison of a table value with zero.
                        return ffeupq.oktnyn(0) != 0;
                    default:
                        step = ffeubq.cmdtyh(70);
                        break;
                }
            }
        }
    }
}
