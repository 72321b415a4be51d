/*
 * Ninth stage of the chain, between LicenseGateStep8 and LicenseGateStep10, following the same
 * modulo, XOR and early-return pattern.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{

    internal static class LicenseGateStep9
    {
        internal static void Run(ulong key, string exceptionBehavior, udrmcw exceptionBehaviorEnum)
        {
            key %= (ulong)udrmes.kmpgxu(932);
            if (key < (ulong)udrmes.kmpgxu(933))
            {
                if (key % (ulong)udrmes.kmpgxu(934) < (ulong)udrmes.kmpgxu(38))
                {
                    key ^= (ulong)udrmes.kmpgxu(935);
                }

                var hashed1 = key % (ulong)udrmes.kmpgxu(936);


                var hashed2 = hashed1.ToString(udrmer.kmpgxr(46654)).GetHashCode();
                var length = (hashed2 + udrmer.kmpgxr(47052)).ToArray().Count();

                if (length < udrmes.kmpgxu(6))
                {
                    return;
                }
            }

            // No step reads exceptionBehavior or exceptionBehaviorEnum; they are carried through
            // for LicenseGateTrigger.
            LicenseGateStep10.Run(key, exceptionBehavior, exceptionBehaviorEnum);
        }

    }
}
