/*
 * Twelfth stage of the chain, with the same shape as its neighbours. It takes the key from
 * LicenseGateStep11 and, unless stopped, gives it to LicenseGateStep13.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{

    internal static class LicenseGateStep12
    {
        internal static void Run(ulong key, string exceptionBehavior, udrmcw exceptionBehaviorEnum)
        {
            key %= (ulong)udrmes.kmpgxu(946);
            if (key < (ulong)udrmes.kmpgxu(947))
            {
                // The XOR applies only when the remainder falls below the second table value;
                // otherwise the key keeps its reduced value.
                if (key % (ulong)udrmes.kmpgxu(486) < (ulong)udrmes.kmpgxu(8))
                {
                    key ^= (ulong)udrmes.kmpgxu(948);
                }

                var hashed1 = key % (ulong)udrmes.kmpgxu(295);


                var hashed2 = hashed1.ToString(udrmer.kmpgxr(46704)).GetHashCode();
                var length = (hashed2 + udrmer.kmpgxr(46601)).ToArray().Count();

                if (length < udrmes.kmpgxu(6))
                {
                    return;
                }
            }

            LicenseGateStep13.Run(key, exceptionBehavior, exceptionBehaviorEnum);
        }

    }
}
