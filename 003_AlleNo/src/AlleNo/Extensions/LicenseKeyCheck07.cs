using System.Linq;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// This is the seventh step, with the same shape as its neighbours and its own divisors and
    /// keys.
    /// </summary>
    static class LicenseKeyCheck07
    {
        internal static bool Verify(ulong seed, string licenseKey, ffeunr product, out string message)
        {
            int hash = 0;
            message = string.Empty;
            // The seed is reduced modulo this step's divisor before any test runs.
            seed %= (ulong)((long) ffeupq.oktnyn(98));
            int state = ffeupq.oktnyn(6);
            bool? scrambleSeed = null;
            // The state loop XORs the state each time around. Unmatched states reset, so the loop
            // ends only through the listed cases.
            while (scrambleSeed == null)
            {
                state ^= ffeupq.oktnyn(584);
                switch (state)
                {
                    case 112:
                        state = 2;
                        break;
                    case 113:
                        // A seed at the threshold or above hands over to step eight immediately.
                        if (seed >= (ulong)((long) ffeupq.oktnyn(81)))
                            return LicenseKeyCheck08.Verify(seed, licenseKey, product, out message);
                        state = 0;
                        break;
                    case 114:
                        // The remainder test either fixes the seed as unmixed or sends the loop to
                        // another state.
                        if (seed % (ulong)((long) ffeupq.oktnyn(99)) >= (ulong)((long) ffeupq.oktnyn(47)))
                            scrambleSeed = false;
                        else
                            state = 1;
                        break;
                    case 115:
                        scrambleSeed = true;
                        break;
                    default:
                        state = ffeupq.oktnyn(6);
                        break;
                }
            }
            // The XOR mixing runs only when the loop ended with scrambleSeed true.
            if (scrambleSeed == true)
                seed ^= (ulong)ffeupq.oktnyn(100);
            // The bucket is smaller than its divisor, and it only affects the chain through its
            // hashed, formatted text.
            ulong bucket = seed % (ulong)((long) ffeupq.oktnyn(101));
            int step = ffeuoa.dpyrwh(113);
            // The stepping loop starts from a lookup helper value and XORs it with its own key on
            // each pass.
            while (true)
            {
                step ^= ffeupq.oktnyn(37);
                switch (step)
                {
                    case -106:
                        // A hash text that is long enough, once the suffix is appended, continues
                        // the chain to step eight.
                        if (new StringBuilder().Append(hash.ToString()).Append(ffeupp.oktnyk(30875)).ToString().ToArray().Count() >= ffeupq.oktnyn(6))
                            return LicenseKeyCheck08.Verify(seed, licenseKey, product, out message);
                        step = ffeuoa.dpyrwh(112);
                        break;
                    case -105:
                        step = -28;
                        break;
                    case -104:
                        message.Substring(ffeupq.oktnyn(0), message.Length - ffeupq.oktnyn(1));
                        step = -24;
                        break;
                    case -103:
                        hash = bucket.ToString(ffeupp.oktnyk(30876)).GetHashCode();
                        step = -27;
                        break;
                    case -102:
                        // The message records the seed as it stands at this point in the chain.
                        message = string.Format(ffeupp.oktnyk(30858), seed);
                        step = -21;
                        break;
                    case -101:
                        // This ends the chain and returns whether a looked-up number is non-zero.
                        return ffeupq.oktnyn(0) != 0;
                    default:
                        step = ffeuoa.dpyrwh(113);
                        break;
                }
            }
        }
    }
}
