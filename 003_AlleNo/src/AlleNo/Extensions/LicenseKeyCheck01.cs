using System.Linq;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// This is the first step of the chain. Each step either hands over to the next LicenseKeyCheck
    /// or ends the chain with a result of its own.
    /// </summary>
    static class LicenseKeyCheck01
    {
        /// <summary>
        /// The message is reset to empty on entry, so a caller only sees text that this step or a
        /// later one wrote.
        /// </summary>
        internal static bool Verify(ulong seed, string licenseKey, ffeunr product, out string message)
        {
            int hash = 0;
            message = string.Empty;
            // The seed is reduced modulo a table value before any test. This keeps all later
            // comparisons within the range of that divisor.
            seed %= (ulong)((long) ffeupq.oktnyn(71));
            int state = IronXL.Options.LoadingOptions.aukgyo(82);
            bool? scrambleSeed = null;
            // This loop is a state machine. Each pass XORs the state with a fixed table value and
            // dispatches on the result. Any result without a matching case falls back to the
            // starting state.
            while (scrambleSeed == null)
            {
                state ^= ffeupq.oktnyn(36);
                switch (state)
                {
                    case -115:
                        // A seed at or above the threshold skips the rest of this step and hands
                        // over to the next step straight away.
                        if (seed >= (ulong)((long) ffeupq.oktnyn(72)))
                            return LicenseKeyCheck02.Verify(seed, licenseKey, product, out message);
                        state = -29;
                        break;
                    case -114:
                        state = -30;
                        break;
                    case -113:
                        // The remainder test decides whether the seed gets XOR-mixed. When the
                        // test fails, the loop moves on to another state instead.
                        if (seed % (ulong)((long) ffeupq.oktnyn(73)) >= (ulong)((long) ffeupq.oktnyn(7)))
                            scrambleSeed = false;
                        else
                            state = -4;
                        break;
                    case -112:
                        scrambleSeed = true;
                        break;
                    default:
                        state = IronXL.Options.LoadingOptions.aukgyo(82);
                        break;
                }
            }
            // The mixing happens at most once per step. It occurs only when the loop ended with
            // scrambleSeed set to true.
            if (scrambleSeed == true)
                seed ^= (ulong)ffeupq.oktnyn(74);
            // The bucket is the remainder of the seed, so it is always smaller than the divisor.
            // Its formatted hash feeds the length test below.
            ulong bucket = seed % (ulong)((long) ffeupq.oktnyn(15));
            int step = ffeupq.oktnyn(129);
            // This second state machine is driven the same way as the first one, with an XOR on
            // each pass and a default that resets to the start value.
            while (true)
            {
                step ^= ffeupq.oktnyn(39);
                switch (step)
                {
                    case 106:
                        step = 30;
                        break;
                    case 107:
                        message.Substring(ffeupq.oktnyn(0), message.Length - ffeupq.oktnyn(1));
                        step = 27;
                        break;
                    case 108:
                        hash = bucket.ToString(ffeupp.oktnyk(31545)).GetHashCode();
                        step = 26;
                        break;
                    case 109:
                        // The message records the seed as it stands at this point. This is the
                        // text the catch handler in ffeucw prepends if a later step throws.
                        message = string.Format(ffeupp.oktnyk(31551), seed);
                        step = ffeupq.oktnyn(657);
                        break;
                    case 110:
                        // The test counts the characters of the hash text plus a suffix. A result
                        // long enough hands over to the next step with the same seed.
                        if (new StringBuilder().Append(hash.ToString()).Append(ffeupp.oktnyk(31534)).ToString().ToArray().Count() >= ffeupq.oktnyn(6))
                            return LicenseKeyCheck02.Verify(seed, licenseKey, product, out message);
                        step = 25;
                        break;
                    case 111:
                        // This case ends the whole chain and returns whether the looked-up number
                        // is non-zero.
                        return ffeupq.oktnyn(0) != 0;
                    default:
                        step = ffeupq.oktnyn(129);
                        break;
                }
            }
        }
    }
}
