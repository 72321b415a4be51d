/*
 * Fourth stage: the same reduce, XOR and length check as the rest. It then forwards key,
 * exceptionBehavior and exceptionBehaviorEnum to LicenseGateStep5.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{

    internal static class LicenseGateStep4
    {
        internal static void Run(ulong key, string exceptionBehavior, udrmcw exceptionBehaviorEnum)
        {
            key %= (ulong)udrmes.kmpgxu(912);
            if (key < (ulong)udrmes.kmpgxu(337))
            {
                if (key % (ulong)udrmes.kmpgxu(913) < (ulong)udrmes.kmpgxu(5))
                {
                    key ^= (ulong)udrmes.kmpgxu(914);
                }

                var hashed1 = key % (ulong)udrmes.kmpgxu(178);


                var hashed2 = hashed1.ToString(udrmer.kmpgxr(46985)).GetHashCode();
                var length = (hashed2 + udrmer.kmpgxr(46983)).ToArray().Count();

                // Every stage compares length with the same table value, so only the hash text and
                // the suffix differ from stage to stage.
                if (length < udrmes.kmpgxu(6))
                {
                    return;
                }
            }

            LicenseGateStep5.Run(key, exceptionBehavior, exceptionBehaviorEnum);
        }

    }
}
