using System.Linq;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// This is the third step. Its pattern matches the earlier steps: reduce the seed, decide
    /// whether to mix it, bucket it, then either hand over or stop.
    /// </summary>
    static class LicenseKeyCheck03
    {
        internal static bool Verify(ulong seed, string licenseKey, ffeunr product, out string message)
        {
            int hash = 0;
            message = string.Empty;
            // The seed is taken modulo a table divisor. An input of zero stays zero and passes
            // through every test as the smallest value.
            seed %= (ulong)((long) ffeupq.oktnyn(80));
            int state = ffeupq.oktnyn(17);
            bool? scrambleSeed = null;
            // The dispatch loop is driven by XOR. A state that matches no case resets to the start
            // value, so only the listed cases can end the loop.
            while (scrambleSeed == null)
            {
                state ^= ffeupq.oktnyn(37);
                switch (state)
                {
                    case 116:
                        // When the threshold is met, the chain continues to step four with the
                        // reduced seed, before any mixing has happened.
                        if (seed >= (ulong)((long) ffeupq.oktnyn(81)))
                            return LicenseKeyCheck04.Verify(seed, licenseKey, product, out message);
                        state = 5;
                        break;
                    case 117:
                        state = ffeupq.oktnyn(4);
                        break;
                    case 118:
                        // The remainder decides whether the seed is mixed. A failed test sends the
                        // loop to a further state before it can finish.
                        if (seed % (ulong)((long) ffeupq.oktnyn(65)) >= (ulong)((long) ffeupq.oktnyn(8)))
                            scrambleSeed = false;
                        else
                            state = 4;
                        break;
                    case 119:
                        scrambleSeed = true;
                        break;
                    default:
                        state = ffeupq.oktnyn(17);
                        break;
                }
            }
            // The seed is XOR-mixed only when the loop chose to scramble it. Otherwise it goes to
            // bucketing unchanged.
            if (scrambleSeed == true)
                seed ^= (ulong)ffeupq.oktnyn(82);
            // The bucket is the seed modulo a table value. Formatting it with a format string
            // gives the text whose hash is computed later.
            ulong bucket = seed % (ulong)((long) ffeupq.oktnyn(11));
            int step = ffeupq.oktnyn(0);
            // The second dispatch loop runs on the same XOR key as the first loop in this step.
            while (true)
            {
                step ^= ffeupq.oktnyn(37);
                switch (step)
                {
                    case 113:
                        step = ffeupq.oktnyn(5);
                        break;
                    case 114:
                        message.Substring(ffeupq.oktnyn(0), message.Length - ffeupq.oktnyn(1));
                        step = 5;
                        break;
                    case 115:
                        hash = bucket.ToString(ffeupp.oktnyk(31429)).GetHashCode();
                        step = 6;
                        break;
                    case 116:
                        // The message is replaced with a formatted seed. Later steps reset it to
                        // empty on entry, so only the final writer's text survives.
                        message = string.Format(ffeupp.oktnyk(31484), seed);
                        step = 1;
                        break;
                    case 117:
                        // This handover depends on the character count of the hash text with a
                        // suffix appended, compared against a table minimum.
                        if (new StringBuilder().Append(hash.ToString()).Append(ffeupp.oktnyk(31257)).ToString().ToArray().Count() >= ffeupq.oktnyn(6))
                            return LicenseKeyCheck04.Verify(seed, licenseKey, product, out message);
                        step = 7;
                        break;
                    case 118:
                        // This ends the chain and returns whether the looked-up number is
                        // non-zero.
                        return ffeupq.oktnyn(0) != 0;
                    default:
                        step = ffeupq.oktnyn(0);
                        break;
                }
            }
        }
    }
}
