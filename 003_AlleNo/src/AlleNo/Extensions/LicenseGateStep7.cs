/*
 * Seventh stage, linking LicenseGateStep6 to LicenseGateStep8 through the shared key transform.
 * The two behavior arguments are only passed along.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{

    internal static class LicenseGateStep7
    {
        internal static void Run(ulong key, string exceptionBehavior, udrmcw exceptionBehaviorEnum)
        {
            key %= (ulong)udrmes.kmpgxu(924);
            if (key < (ulong)udrmes.kmpgxu(925))
            {
                if (key % (ulong)udrmes.kmpgxu(926) < (ulong)udrmes.kmpgxu(45))
                {
                    // The XORed key may exceed this stage's modulus; the next stage's first step
                    // reduces it again.
                    key ^= (ulong)udrmes.kmpgxu(927);
                }

                var hashed1 = key % (ulong)udrmes.kmpgxu(542);


                var hashed2 = hashed1.ToString(udrmer.kmpgxr(47058)).GetHashCode();
                var length = (hashed2 + udrmer.kmpgxr(47056)).ToArray().Count();

                if (length < udrmes.kmpgxu(6))
                {
                    return;
                }
            }

            LicenseGateStep8.Run(key, exceptionBehavior, exceptionBehaviorEnum);
        }

    }
}
