/*
 * Fifth stage, receiving the key from LicenseGateStep4. Unless its length check returns, it hands
 * the transformed key to LicenseGateStep6.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{

    internal static class LicenseGateStep5
    {
        internal static void Run(ulong key, string exceptionBehavior, udrmcw exceptionBehaviorEnum)
        {
            key %= (ulong)udrmes.kmpgxu(915);
            if (key < (ulong)udrmes.kmpgxu(916))
            {
                if (key % (ulong)udrmes.kmpgxu(917) < (ulong)udrmes.kmpgxu(5))
                {
                    key ^= (ulong)udrmes.kmpgxu(918);
                }

                // As in the other stages, an early return below silently ends the whole call;
                // nothing is thrown or reported to the caller.
                var hashed1 = key % (ulong)udrmes.kmpgxu(9);


                var hashed2 = hashed1.ToString(udrmer.kmpgxr(47088)).GetHashCode();
                var length = (hashed2 + udrmer.kmpgxr(46991)).ToArray().Count();

                if (length < udrmes.kmpgxu(6))
                {
                    return;
                }
            }

            LicenseGateStep6.Run(key, exceptionBehavior, exceptionBehaviorEnum);
        }

    }
}
