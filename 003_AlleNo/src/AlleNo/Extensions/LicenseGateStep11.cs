/*
 * Eleventh stage, called from LicenseGateStep10. It repeats the reduce, conditional XOR and length
 * test, then passes the possibly altered key to LicenseGateStep12.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{

    internal static class LicenseGateStep11
    {
        internal static void Run(ulong key, string exceptionBehavior, udrmcw exceptionBehaviorEnum)
        {
            key %= (ulong)udrmes.kmpgxu(941);
            // Keys at or above this bound skip the test entirely and go straight to the next
            // stage.
            if (key < (ulong)udrmes.kmpgxu(942))
            {
                if (key % (ulong)udrmes.kmpgxu(943) < (ulong)udrmes.kmpgxu(5))
                {
                    key ^= (ulong)udrmes.kmpgxu(944);
                }

                var hashed1 = key % (ulong)udrmes.kmpgxu(945);


                var hashed2 = hashed1.ToString(udrmer.kmpgxr(46610)).GetHashCode();
                var length = (hashed2 + udrmer.kmpgxr(46617)).ToArray().Count();

                if (length < udrmes.kmpgxu(6))
                {
                    return;
                }
            }

            // The key forwarded is this stage's reduced value, not the caller's original, so each
            // stage builds on the last.
            LicenseGateStep12.Run(key, exceptionBehavior, exceptionBehaviorEnum);
        }

    }
}
