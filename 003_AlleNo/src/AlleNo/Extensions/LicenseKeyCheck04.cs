using System.Linq;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// This is the fourth step. Its start states come from a different lookup helper, but the flow
    /// is the same as in the earlier steps.
    /// </summary>
    static class LicenseKeyCheck04
    {
        internal static bool Verify(ulong seed, string licenseKey, ffeunr product, out string message)
        {
            int hash = 0;
            message = string.Empty;
            // The seed is reduced modulo this step's divisor. This bounds the range used by the
            // threshold and remainder tests below.
            seed %= (ulong)((long) ffeupq.oktnyn(83));
            int state = ffeupc.nbaebc(79);
            bool? scrambleSeed = null;
            // The state loop XORs on each pass. Any unknown value returns to the start state given
            // by the lookup helper.
            while (scrambleSeed == null)
            {
                state ^= ffeupq.oktnyn(559);
                switch (state)
                {
                    case -109:
                        // A large enough seed hands over to step five immediately.
                        if (seed >= (ulong)((long) ffeupq.oktnyn(84)))
                            return LicenseKeyCheck05.Verify(seed, licenseKey, product, out message);
                        state = -27;
                        break;
                    case -108:
                        // The remainder test either leaves the seed unmixed or moves to a state
                        // taken from the lookup helper.
                        if (seed % (ulong)((long) ffeupq.oktnyn(85)) >= (ulong)((long) ffeupq.oktnyn(52)))
                            scrambleSeed = false;
                        else
                            state = ffeupc.nbaebc(81);
                        break;
                    case -107:
                        state = -28;
                        break;
                    case -106:
                        scrambleSeed = true;
                        break;
                    default:
                        state = ffeupc.nbaebc(79);
                        break;
                }
            }
            // The mix is applied at most once and only after the loop has settled with
            // scrambleSeed true.
            if (scrambleSeed == true)
                seed ^= (ulong)ffeupq.oktnyn(86);
            // The bucket is the seed modulo a table value. Only its formatted hash is used
            // afterwards.
            ulong bucket = seed % (ulong)((long) ffeupq.oktnyn(87));
            int step = ffeubq.cmdtyh(70);
            // This stepping loop uses a separate XOR key from the state loop above, and its own
            // start value.
            while (true)
            {
                step ^= ffeupq.oktnyn(885);
                switch (step)
                {
                    case -110:
                        // The hash is taken from the bucket formatted with a format string, so it
                        // depends on the bucket only through that formatted text.
                        hash = bucket.ToString(ffeupp.oktnyk(31300)).GetHashCode();
                        step = -8;
                        break;
                    case -109:
                        step = -2;
                        break;
                    case -108:
                        message.Substring(ffeupq.oktnyn(0), message.Length - ffeupq.oktnyn(1));
                        step = ffeubq.cmdtyh(68);
                        break;
                    case -107:
                        // When the hash text plus suffix reaches the required length, the chain
                        // moves on to step five.
                        if (new StringBuilder().Append(hash.ToString()).Append(ffeupp.oktnyk(31345)).ToString().ToArray().Count() >= ffeupq.oktnyn(6))
                            return LicenseKeyCheck05.Verify(seed, licenseKey, product, out message);
                        step = -5;
                        break;
                    case -106:
                        // The message records the current seed in a formatted string.
                        message = string.Format(ffeupp.oktnyk(31328), seed);
                        step = -7;
                        break;
                    case -105:
                        // This is a terminal case: it returns the comparison of a table value with
                        // zero and the chain goes no further.
                        return ffeupq.oktnyn(0) != 0;
                    default:
                        step = ffeubq.cmdtyh(70);
                        break;
                }
            }
        }
    }
}
