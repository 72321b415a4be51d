using System.Linq;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// This is the ninth step, with the same pattern as the others and its own divisors, thresholds
    /// and keys.
    /// </summary>
    static class LicenseKeyCheck09
    {
        internal static bool Verify(ulong seed, string licenseKey, ffeunr product, out string message)
        {
            int hash = 0;
            message = string.Empty;
            // Reducing the seed modulo this divisor bounds it before the threshold and remainder
            // tests.
            seed %= (ulong)((long) ffeupq.oktnyn(107));
            int state = IronXL.Options.LoadingOptions.aukgyo(78);
            bool? scrambleSeed = null;
            // The state loop runs while scrambleSeed is null. XOR moves it between cases, and
            // unknown states reset to the start.
            while (scrambleSeed == null)
            {
                state ^= ffeupq.oktnyn(575);
                switch (state)
                {
                    case -114:
                        state = -27;
                        break;
                    case -113:
                        // At or above this threshold, the seed passes to step ten and this step
                        // does no mixing.
                        if (seed >= (ulong)((long) ffeupq.oktnyn(108)))
                            return LicenseKeyCheck10.Verify(seed, licenseKey, product, out message);
                        state = ffeubq.cmdtyh(76);
                        break;
                    case -112:
                        // The remainder test decides the mixing. On failure the loop continues
                        // with another state transition.
                        if (seed % (ulong)((long) ffeupq.oktnyn(109)) >= (ulong)((long) ffeupq.oktnyn(25)))
                            scrambleSeed = false;
                        else
                            state = -6;
                        break;
                    case -111:
                        scrambleSeed = true;
                        break;
                    default:
                        state = IronXL.Options.LoadingOptions.aukgyo(78);
                        break;
                }
            }
            // This step's XOR value is applied only when the loop chose to scramble the seed.
            if (scrambleSeed == true)
                seed ^= (ulong)ffeupq.oktnyn(110);
            // The bucket is always below its divisor. Its formatted text is what gets hashed.
            ulong bucket = seed % (ulong)((long) ffeupq.oktnyn(111));
            int step = ffeubq.cmdtyh(70);
            // The stepping loop starts from a lookup helper value and XORs it with a table key on
            // each pass.
            while (true)
            {
                step ^= ffeupq.oktnyn(885);
                switch (step)
                {
                    case -114:
                        message.Substring(ffeupq.oktnyn(0), message.Length - ffeupq.oktnyn(1));
                        step = -2;
                        break;
                    case -113:
                        // A hash text that is long enough with the suffix sends the chain on to
                        // step ten.
                        if (new StringBuilder().Append(hash.ToString()).Append(ffeupp.oktnyk(30776)).ToString().ToArray().Count() >= ffeupq.oktnyn(6))
                            return LicenseKeyCheck10.Verify(seed, licenseKey, product, out message);
                        step = -3;
                        break;
                    case -112:
                        // The message becomes the formatted seed. This text is visible to the
                        // catch handler in ffeucw if a later step throws.
                        message = string.Format(ffeupp.oktnyk(30753), seed);
                        step = -29;
                        break;
                    case -111:
                        step = -4;
                        break;
                    case -110:
                        hash = bucket.ToString(ffeupp.oktnyk(30800)).GetHashCode();
                        step = -30;
                        break;
                    case -109:
                        // This ends the chain and returns whether a table value is non-zero.
                        return ffeupq.oktnyn(0) != 0;
                    default:
                        step = ffeubq.cmdtyh(70);
                        break;
                }
            }
        }
    }
}
