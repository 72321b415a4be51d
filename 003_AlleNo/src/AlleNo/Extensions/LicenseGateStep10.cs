/*
 * Tenth stage of the key chain, fed by LicenseGateStep9. It reduces the key and may XOR it exactly
 * as the other stages do, with different table indices, then hands it to LicenseGateStep11.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{

    internal static class LicenseGateStep10
    {
        internal static void Run(ulong key, string exceptionBehavior, udrmcw exceptionBehaviorEnum)
        {
            key %= (ulong)udrmes.kmpgxu(937);
            if (key < (ulong)udrmes.kmpgxu(938))
            {
                if (key % (ulong)udrmes.kmpgxu(939) < (ulong)udrmes.kmpgxu(38))
                {
                    key ^= (ulong)udrmes.kmpgxu(940);
                }

                var hashed1 = key % (ulong)udrmes.kmpgxu(666);


                var hashed2 = hashed1.ToString(udrmer.kmpgxr(46636)).GetHashCode();
                var length = (hashed2 + udrmer.kmpgxr(46626)).ToArray().Count();

                // Returning here ends the whole chain, so the later stages and LicenseGateTrigger
                // never run for this call.
                if (length < udrmes.kmpgxu(6))
                {
                    return;
                }
            }

            LicenseGateStep11.Run(key, exceptionBehavior, exceptionBehaviorEnum);
        }

    }
}
