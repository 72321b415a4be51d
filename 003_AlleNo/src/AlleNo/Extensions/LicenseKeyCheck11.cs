using System.Linq;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// This is the eleventh step, with the same structure as its neighbours and its own table
    /// indices.
    /// </summary>
    static class LicenseKeyCheck11
    {
        internal static bool Verify(ulong seed, string licenseKey, ffeunr product, out string message)
        {
            int hash = 0;
            message = string.Empty;
            // The seed is reduced modulo this step's divisor, so later tests work on a bounded
            // value.
            seed %= (ulong)((long) ffeupq.oktnyn(117));
            int state = ffeupq.oktnyn(1);
            bool? scrambleSeed = null;
            // XOR drives the state loop on each pass. Unknown states reset it, so only the listed
            // cases can end it.
            while (scrambleSeed == null)
            {
                state ^= ffeupq.oktnyn(991);
                switch (state)
                {
                    case 113:
                        // At or above this threshold, control hands over to step twelve without
                        // mixing the seed.
                        if (seed >= (ulong)((long) ffeupq.oktnyn(118)))
                            return LicenseKeyCheck12.Verify(seed, licenseKey, product, out message);
                        state = 3;
                        break;
                    case 114:
                        state = 2;
                        break;
                    case 115:
                        // The remainder test either settles on an unmixed seed or moves to a state
                        // read from the table.
                        if (seed % (ulong)((long) ffeupq.oktnyn(119)) >= (ulong)((long) ffeupq.oktnyn(5)))
                            scrambleSeed = false;
                        else
                            state = ffeupq.oktnyn(7);
                        break;
                    case 116:
                        scrambleSeed = true;
                        break;
                    default:
                        state = ffeupq.oktnyn(1);
                        break;
                }
            }
            // This step's mixing value is applied only when the loop chose to scramble.
            if (scrambleSeed == true)
                seed ^= (ulong)ffeupq.oktnyn(120);
            // The bucket stays below its divisor, and only its formatted hash is used afterwards.
            ulong bucket = seed % (ulong)((long) ffeupq.oktnyn(121));
            int step = ffeupq.oktnyn(1);
            // The stepping loop XORs with its own key on each pass and resets on unmatched values.
            while (true)
            {
                step ^= ffeupq.oktnyn(1089);
                switch (step)
                {
                    case 110:
                        // A hash text that is long enough with the suffix appended continues the
                        // chain to step twelve.
                        if (new StringBuilder().Append(hash.ToString()).Append(ffeupp.oktnyk(32648)).ToString().ToArray().Count() >= ffeupq.oktnyn(6))
                            return LicenseKeyCheck12.Verify(seed, licenseKey, product, out message);
                        step = 30;
                        break;
                    case 111:
                        hash = bucket.ToString(ffeupp.oktnyk(32729)).GetHashCode();
                        step = 0;
                        break;
                    case 112:
                        // The message is overwritten with the current seed in a formatted string.
                        message = string.Format(ffeupp.oktnyk(32735), seed);
                        step = 31;
                        break;
                    case 113:
                        message.Substring(ffeupq.oktnyn(0), message.Length - ffeupq.oktnyn(1));
                        step = ffeupq.oktnyn(482);
                        break;
                    case 114:
                        step = 28;
                        break;
                    case 115:
                        // This ends the chain and returns whether a looked-up number is non-zero.
                        return ffeupq.oktnyn(0) != 0;
                    default:
                        step = ffeupq.oktnyn(1);
                        break;
                }
            }
        }
    }
}
