/*
 * Second stage, called by LicenseGateStep1. It applies the shared pattern of modulo reduction,
 * conditional XOR and length test before calling LicenseGateStep3.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{

    internal static class LicenseGateStep2
    {
        internal static void Run(ulong key, string exceptionBehavior, udrmcw exceptionBehaviorEnum)
        {
            // Reducing first keeps the key below this stage's modulus, so the threshold and XOR
            // below act only on that range.
            key %= (ulong)udrmes.kmpgxu(902);
            if (key < (ulong)udrmes.kmpgxu(903))
            {
                if (key % (ulong)udrmes.kmpgxu(904) < (ulong)udrmes.kmpgxu(38))
                {
                    key ^= (ulong)udrmes.kmpgxu(905);
                }

                var hashed1 = key % (ulong)udrmes.kmpgxu(906);


                var hashed2 = hashed1.ToString(udrmer.kmpgxr(47012)).GetHashCode();
                var length = (hashed2 + udrmer.kmpgxr(47016)).ToArray().Count();

                if (length < udrmes.kmpgxu(6))
                {
                    return;
                }
            }

            LicenseGateStep3.Run(key, exceptionBehavior, exceptionBehaviorEnum);
        }

    }
}
