/*
 * Eighth stage: the key from LicenseGateStep7 is reduced, possibly XORed and length-tested, then
 * sent on to LicenseGateStep9.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{

    internal static class LicenseGateStep8
    {
        internal static void Run(ulong key, string exceptionBehavior, udrmcw exceptionBehaviorEnum)
        {
            key %= (ulong)udrmes.kmpgxu(928);
            // Only keys below this bound can reach the early return; larger ones always continue
            // down the chain.
            if (key < (ulong)udrmes.kmpgxu(929))
            {
                if (key % (ulong)udrmes.kmpgxu(287) < (ulong)udrmes.kmpgxu(34))
                {
                    key ^= (ulong)udrmes.kmpgxu(930);
                }

                var hashed1 = key % (ulong)udrmes.kmpgxu(931);


                var hashed2 = hashed1.ToString(udrmer.kmpgxr(47048)).GetHashCode();
                var length = (hashed2 + udrmer.kmpgxr(47071)).ToArray().Count();

                if (length < udrmes.kmpgxu(6))
                {
                    return;
                }
            }

            LicenseGateStep9.Run(key, exceptionBehavior, exceptionBehaviorEnum);
        }

    }
}
