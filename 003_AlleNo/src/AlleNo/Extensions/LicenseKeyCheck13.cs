using System.Linq;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// This is the last numbered step. Its handovers go to ffeudk.ruxlil instead of to another
    /// LicenseKeyCheck step.
    /// </summary>
    static class LicenseKeyCheck13
    {
        internal static bool Verify(ulong seed, string licenseKey, ffeunr product, out string message)
        {
            int hash = 0;
            message = string.Empty;
            // The seed is reduced modulo this step's divisor before it is tested or passed on.
            seed %= (ulong)((long) ffeupq.oktnyn(127));
            int state = ffeuoa.dpyrwh(109);
            bool? scrambleSeed = null;
            // The state loop is XOR-driven and its start state comes from a lookup helper.
            // Unmatched states reset to that start value.
            while (scrambleSeed == null)
            {
                state ^= ffeupq.oktnyn(885);
                switch (state)
                {
                    case -115:
                        // A seed at or above this threshold is passed directly to ffeudk.ruxlil
                        // without mixing.
                        if (seed >= (ulong)((long) ffeupq.oktnyn(128)))
                            return ffeudk.ruxlil(seed, licenseKey, product, out message);
                        state = -30;
                        break;
                    case -114:
                        state = ffeuoa.dpyrwh(117);
                        break;
                    case -113:
                        // The remainder test either leaves the seed unmixed or moves to another
                        // state.
                        if (seed % (ulong)((long) ffeupq.oktnyn(129)) >= (ulong)((long) ffeupq.oktnyn(19)))
                            scrambleSeed = false;
                        else
                            state = -3;
                        break;
                    case -112:
                        scrambleSeed = true;
                        break;
                    default:
                        state = ffeuoa.dpyrwh(109);
                        break;
                }
            }
            // This step's XOR value is applied only when the loop chose to scramble the seed.
            if (scrambleSeed == true)
                seed ^= (ulong)ffeupq.oktnyn(130);
            // The bucket is the seed modulo a table value. It feeds the hash only through its
            // formatted text.
            ulong bucket = seed % (ulong)((long) ffeupq.oktnyn(131));
            int step = ffeubq.cmdtyh(76);
            while (true)
            {
                step ^= ffeupq.oktnyn(885);
                switch (step)
                {
                    case -107:
                        step = -8;
                        break;
                    case -106:
                        hash = bucket.ToString(ffeupp.oktnyk(32488)).GetHashCode();
                        step = -6;
                        break;
                    case -105:
                        // When the hash text with a suffix is long enough, the seed is passed on
                        // to ffeudk.ruxlil.
                        if (new StringBuilder().Append(hash.ToString()).Append(ffeupp.oktnyk(32315)).ToString().ToArray().Count() >= ffeupq.oktnyn(6))
                            return ffeudk.ruxlil(seed, licenseKey, product, out message);
                        step = -11;
                        break;
                    case -104:
                        // The message is set to the formatted seed before the chain ends or
                        // continues.
                        message = string.Format(ffeupp.oktnyk(32316), seed);
                        step = -12;
                        break;
                    case -103:
                        message.Substring(ffeupq.oktnyn(0), message.Length - ffeupq.oktnyn(1));
                        step = -9;
                        break;
                    case -102:
                        // This ends the chain and returns whether a table value is non-zero.
                        return ffeupq.oktnyn(0) != 0;
                    default:
                        step = ffeubq.cmdtyh(76);
                        break;
                }
            }
        }
    }
}
