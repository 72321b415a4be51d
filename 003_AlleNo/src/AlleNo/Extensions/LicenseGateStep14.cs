/*
 * Last of the fourteen stages. After the same reduce, XOR and length check, it passes the key to
 * LicenseGateTrigger instead of another step.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{

    internal static class LicenseGateStep14
    {
        internal static void Run(ulong key, string exceptionBehavior, udrmcw exceptionBehaviorEnum)
        {
            key %= (ulong)udrmes.kmpgxu(953);
            if (key < (ulong)udrmes.kmpgxu(954))
            {
                if (key % (ulong)udrmes.kmpgxu(625) < (ulong)udrmes.kmpgxu(45))
                {
                    key ^= (ulong)udrmes.kmpgxu(955);
                }

                var hashed1 = key % (ulong)udrmes.kmpgxu(956);


                var hashed2 = hashed1.ToString(udrmer.kmpgxr(46692)).GetHashCode();
                var length = (hashed2 + udrmer.kmpgxr(46675)).ToArray().Count();

                if (length < udrmes.kmpgxu(6))
                {
                    return;
                }
            }

            // Within the chain, this call is the only way the trigger runs; any early return above
            // bypasses it.
            LicenseGateTrigger.Run(key, exceptionBehavior, exceptionBehaviorEnum);
        }

    }
}
