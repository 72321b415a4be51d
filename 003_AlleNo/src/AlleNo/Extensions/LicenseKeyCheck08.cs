using System.Linq;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// This is the eighth step. It repeats the pattern of reducing, optionally mixing, bucketing
    /// and either handing over or stopping.
    /// </summary>
    static class LicenseKeyCheck08
    {
        internal static bool Verify(ulong seed, string licenseKey, ffeunr product, out string message)
        {
            int hash = 0;
            message = string.Empty;
            // The seed is reduced modulo a table divisor, which bounds every comparison in this
            // step.
            seed %= (ulong)((long) ffeupq.oktnyn(102));
            int state = ffeupq.oktnyn(129);
            bool? scrambleSeed = null;
            // The state loop is driven by XOR with a fixed key. Default states restart the loop
            // from the start value.
            while (scrambleSeed == null)
            {
                state ^= ffeupq.oktnyn(1087);
                switch (state)
                {
                    case 112:
                        state = 26;
                        break;
                    case 113:
                        // The remainder test either ends the loop without mixing or moves to a
                        // state read from the table.
                        if (seed % (ulong)((long) ffeupq.oktnyn(104)) >= (ulong)((long) ffeupq.oktnyn(25)))
                            scrambleSeed = false;
                        else
                            state = ffeupq.oktnyn(1034);
                        break;
                    case 114:
                        // When this threshold is met, the chain moves on to step nine without
                        // mixing the seed.
                        if (seed >= (ulong)((long) ffeupq.oktnyn(103)))
                            return LicenseKeyCheck09.Verify(seed, licenseKey, product, out message);
                        state = 27;
                        break;
                    case 115:
                        scrambleSeed = true;
                        break;
                    default:
                        state = ffeupq.oktnyn(129);
                        break;
                }
            }
            // The mix applies once, with this step's own XOR value.
            if (scrambleSeed == true)
                seed ^= (ulong)ffeupq.oktnyn(105);
            // The bucket is the remainder of the seed modulo a table value, and its formatted text
            // feeds the hash.
            ulong bucket = seed % (ulong)((long) ffeupq.oktnyn(106));
            int step = ffeupq.oktnyn(1061);
            // The stepping loop uses a different XOR key from this step's state loop.
            while (true)
            {
                step ^= ffeupq.oktnyn(1089);
                switch (step)
                {
                    case 112:
                        // The character count of the hash text with a suffix decides whether
                        // control continues to step nine.
                        if (new StringBuilder().Append(hash.ToString()).Append(ffeupp.oktnyk(30918)).ToString().ToArray().Count() >= ffeupq.oktnyn(6))
                            return LicenseKeyCheck09.Verify(seed, licenseKey, product, out message);
                        step = ffeupq.oktnyn(68);
                        break;
                    case 113:
                        message.Substring(ffeupq.oktnyn(0), message.Length - ffeupq.oktnyn(1));
                        step = 27;
                        break;
                    case 114:
                        hash = bucket.ToString(ffeupp.oktnyk(30927)).GetHashCode();
                        step = 30;
                        break;
                    case 115:
                        step = 29;
                        break;
                    case 116:
                        // The message is overwritten with the current seed in a formatted string.
                        message = string.Format(ffeupp.oktnyk(30925), seed);
                        step = 31;
                        break;
                    case 117:
                        // This is a terminal case that returns the comparison of a table value
                        // with zero.
                        return ffeupq.oktnyn(0) != 0;
                    default:
                        step = ffeupq.oktnyn(1061);
                        break;
                }
            }
        }
    }
}
