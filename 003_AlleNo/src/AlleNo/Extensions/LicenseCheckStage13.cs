/*
 * The last link of the chain applies the same modulo, XOR and length test as the earlier stages.
 * If it does not return early, it hands the final seed, key and product to trjkta.cllgpn.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseCheckStage13
    {
        internal static bool Check(ulong seed, string licenseKey, trjkze product)
        {
            // The modulo caps the seed below the table divisor, so any XOR and formatting after
            // this work on that reduced value.
            seed %= (ulong)trjlba.toqqno(535);
            if (seed < (decimal)trjlba.toqqno(536))
            {
                if (seed % (ulong)trjlba.toqqno(537) < (ulong)trjlba.toqqno(50))
                {
                    seed ^= (ulong)trjlba.toqqno(538);
                }
                var remainder = seed % (ulong)trjlba.toqqno(539);
                var text = remainder.ToString(trjlaz.toqqnl(17209));
                if (string.Concat(text, trjlaz.toqqnl(17207)).ToCharArray().Count() < trjlba.toqqno(6))
                {
                    return trjlba.toqqno(0) != 0;
                }
            }
            // This call's result becomes the result of the whole chain that
            // LicenseKeyCheck.Validate starts.
            return trjkta.cllgpn(seed, licenseKey, product);
        }
    }
}
