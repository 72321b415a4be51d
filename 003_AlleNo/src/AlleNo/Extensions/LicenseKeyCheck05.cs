using System.Linq;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// This is the fifth step. It follows the same reduce, mix, bucket and hand-over pattern as the
    /// other steps, with its own table indices.
    /// </summary>
    static class LicenseKeyCheck05
    {
        internal static bool Verify(ulong seed, string licenseKey, ffeunr product, out string message)
        {
            int hash = 0;
            message = string.Empty;
            // The modulo reduction ensures the seed never exceeds this step's divisor when it
            // reaches the tests below.
            seed %= (ulong)((long) ffeupq.oktnyn(88));
            int state = IronXL.Options.LoadingOptions.aukgyo(82);
            bool? scrambleSeed = null;
            // The state loop continues while scrambleSeed is null. An unmatched state restarts it,
            // so the loop only ends through the listed cases.
            while (scrambleSeed == null)
            {
                state ^= ffeupq.oktnyn(885);
                switch (state)
                {
                    case -117:
                        state = -26;
                        break;
                    case -116:
                        // At or above this threshold, control passes to step six and this step
                        // performs no mixing.
                        if (seed >= (ulong)((long) ffeupq.oktnyn(89)))
                            return LicenseKeyCheck06.Verify(seed, licenseKey, product, out message);
                        state = -32;
                        break;
                    case -115:
                        // The remainder test decides the mixing. On failure the loop takes one
                        // more state transition before it can finish.
                        if (seed % (ulong)((long) ffeupq.oktnyn(90)) >= (ulong)((long) ffeupq.oktnyn(32)))
                            scrambleSeed = false;
                        else
                            state = -29;
                        break;
                    case -114:
                        scrambleSeed = true;
                        break;
                    default:
                        state = IronXL.Options.LoadingOptions.aukgyo(82);
                        break;
                }
            }
            // The XOR mixing is specific to this step and only runs when the loop chose to
            // scramble.
            if (scrambleSeed == true)
                seed ^= (ulong)ffeupq.oktnyn(91);
            // The bucket stays below its divisor. Its formatted text is the only input to the
            // hash.
            ulong bucket = seed % (ulong)((long) ffeupq.oktnyn(92));
            int step = IronXL.Options.LoadingOptions.aukgyo(69);
            // The stepping loop starts from a value given by a lookup helper and XORs it on each
            // pass.
            while (true)
            {
                step ^= ffeupq.oktnyn(885);
                switch (step)
                {
                    case -111:
                        message.Substring(ffeupq.oktnyn(0), message.Length - ffeupq.oktnyn(1));
                        step = -5;
                        break;
                    case -110:
                        // The hash is read here, so this case only sees a real hash after the case
                        // that computes it has run.
                        if (new StringBuilder().Append(hash.ToString()).Append(ffeupp.oktnyk(31166)).ToString().ToArray().Count() >= ffeupq.oktnyn(6))
                            return LicenseKeyCheck06.Verify(seed, licenseKey, product, out message);
                        step = -8;
                        break;
                    case -109:
                        // The hash is the string hash of the formatted bucket.
                        hash = bucket.ToString(ffeupp.oktnyk(31195)).GetHashCode();
                        step = ffeubq.cmdtyh(70);
                        break;
                    case -108:
                        step = -7;
                        break;
                    case -107:
                        // The message is set to a formatted seed. This is the text the catch
                        // handler in ffeucw would prepend.
                        message = string.Format(ffeupp.oktnyk(31181), seed);
                        step = -4;
                        break;
                    case -106:
                        // This ends the chain and returns whether a table value is non-zero.
                        return ffeupq.oktnyn(0) != 0;
                    default:
                        step = IronXL.Options.LoadingOptions.aukgyo(69);
                        break;
                }
            }
        }
    }
}
