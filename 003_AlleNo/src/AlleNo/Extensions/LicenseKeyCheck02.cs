using System.Linq;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// This is the second step of the chain. It has the same shape as step one but uses its own
    /// table indices, case labels and divisors.
    /// </summary>
    static class LicenseKeyCheck02
    {
        internal static bool Verify(ulong seed, string licenseKey, ffeunr product, out string message)
        {
            int hash = 0;
            message = string.Empty;
            // The seed arrives already reduced by step one and is reduced again here. Each step
            // therefore works on a value no larger than the previous one.
            seed %= (ulong)((long) ffeupq.oktnyn(75));
            int state = IronXL.Options.LoadingOptions.aukgyo(69);
            bool? scrambleSeed = null;
            // State machine: XOR with a fixed key on each pass. Unmatched values restart from the
            // start state, so the loop only ends through a scrambleSeed assignment or a return.
            while (scrambleSeed == null)
            {
                state ^= ffeupq.oktnyn(885);
                switch (state)
                {
                    case -111:
                        state = -4;
                        break;
                    case -110:
                        // The remainder test decides between leaving the seed unmixed and moving
                        // to another state.
                        if (seed % (ulong)((long) ffeupq.oktnyn(77)) >= (ulong)((long) ffeupq.oktnyn(52)))
                            scrambleSeed = false;
                        else
                            state = -7;
                        break;
                    case -109:
                        // A seed at or above this threshold goes straight to step three, without
                        // the mixing or bucket logic that follows.
                        if (seed >= (ulong)((long) ffeupq.oktnyn(76)))
                            return LicenseKeyCheck03.Verify(seed, licenseKey, product, out message);
                        state = -1;
                        break;
                    case -108:
                        scrambleSeed = true;
                        break;
                    default:
                        state = IronXL.Options.LoadingOptions.aukgyo(69);
                        break;
                }
            }
            // The XOR uses a value specific to this step, so the mixed seed differs from step to
            // step.
            if (scrambleSeed == true)
                seed ^= (ulong)ffeupq.oktnyn(78);
            // The bucket is always smaller than its divisor. Only its hashed text, not the bucket
            // itself, affects the handover below.
            ulong bucket = seed % (ulong)((long) ffeupq.oktnyn(79));
            int step = ffeupq.oktnyn(68);
            while (true)
            {
                step ^= ffeupq.oktnyn(36);
                switch (step)
                {
                    case 115:
                        // The message is overwritten with the current seed. This is the only place
                        // in this step that gives the message content.
                        message = string.Format(ffeupp.oktnyk(31585), seed);
                        step = 24;
                        break;
                    case 116:
                        message.Substring(ffeupq.oktnyn(0), message.Length - ffeupq.oktnyn(1));
                        step = 20;
                        break;
                    case 117:
                        step = 25;
                        break;
                    case 118:
                        hash = bucket.ToString(ffeupp.oktnyk(31366)).GetHashCode();
                        step = 27;
                        break;
                    case 119:
                        // The length of the hash text plus a suffix decides whether the chain
                        // continues to step three.
                        if (new StringBuilder().Append(hash.ToString()).Append(ffeupp.oktnyk(31412)).ToString().ToArray().Count() >= ffeupq.oktnyn(6))
                            return LicenseKeyCheck03.Verify(seed, licenseKey, product, out message);
                        step = 31;
                        break;
                    case 120:
                        // This is a terminal case: the chain stops here and returns the comparison
                        // of a table value with zero.
                        return ffeupq.oktnyn(0) != 0;
                    default:
                        step = ffeupq.oktnyn(68);
                        break;
                }
            }
        }
    }
}
