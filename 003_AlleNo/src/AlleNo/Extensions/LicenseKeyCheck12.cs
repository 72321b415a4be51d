using System.Linq;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// This is the twelfth step, repeating the reduce, mix, bucket and hand-over pattern with its
    /// own divisors.
    /// </summary>
    static class LicenseKeyCheck12
    {
        internal static bool Verify(ulong seed, string licenseKey, ffeunr product, out string message)
        {
            int hash = 0;
            message = string.Empty;
            // The modulo reduction bounds the seed before the threshold and remainder tests in
            // this step.
            seed %= (ulong)((long) ffeupq.oktnyn(122));
            int state = ffeupq.oktnyn(17);
            bool? scrambleSeed = null;
            // The state loop is driven by XOR with a table key. Any unmatched state returns to the
            // start value.
            while (scrambleSeed == null)
            {
                state ^= ffeupq.oktnyn(584);
                switch (state)
                {
                    case 115:
                        // The remainder test decides whether the seed stays unmixed or the loop
                        // moves to a further state.
                        if (seed % (ulong)((long) ffeupq.oktnyn(124)) >= (ulong)((long) ffeupq.oktnyn(47)))
                            scrambleSeed = false;
                        else
                            state = 4;
                        break;
                    case 116:
                        state = 6;
                        break;
                    case 117:
                        // When this threshold is met, the seed goes on to step thirteen unchanged.
                        if (seed >= (ulong)((long) ffeupq.oktnyn(123)))
                            return LicenseKeyCheck13.Verify(seed, licenseKey, product, out message);
                        state = 1;
                        break;
                    case 118:
                        scrambleSeed = true;
                        break;
                    default:
                        state = ffeupq.oktnyn(17);
                        break;
                }
            }
            // The XOR mix is applied once, and only after the loop ends with scrambleSeed true.
            if (scrambleSeed == true)
                seed ^= (ulong)ffeupq.oktnyn(125);
            // The bucket is smaller than its divisor. Its formatted text is hashed in a later
            // case.
            ulong bucket = seed % (ulong)((long) ffeupq.oktnyn(126));
            int step = ffeupq.oktnyn(0);
            while (true)
            {
                step ^= ffeupq.oktnyn(559);
                switch (step)
                {
                    case 109:
                        // The character count of the hash text with a suffix decides the handover
                        // to step thirteen.
                        if (new StringBuilder().Append(hash.ToString()).Append(ffeupp.oktnyk(32538)).ToString().ToArray().Count() >= ffeupq.oktnyn(6))
                            return LicenseKeyCheck13.Verify(seed, licenseKey, product, out message);
                        step = 31;
                        break;
                    case 110:
                        // The message records the seed as it stands at this point in the chain.
                        message = string.Format(ffeupp.oktnyk(32515), seed);
                        step = ffeupq.oktnyn(1);
                        break;
                    case 111:
                        step = 30;
                        break;
                    case 112:
                        message.Substring(ffeupq.oktnyn(0), message.Length - ffeupq.oktnyn(1));
                        step = 3;
                        break;
                    case 113:
                        hash = bucket.ToString(ffeupp.oktnyk(32562)).GetHashCode();
                        step = 28;
                        break;
                    case 114:
                        // This is a terminal case that returns the comparison of a table value
                        // with zero.
                        return ffeupq.oktnyn(0) != 0;
                    default:
                        step = ffeupq.oktnyn(0);
                        break;
                }
            }
        }
    }
}
