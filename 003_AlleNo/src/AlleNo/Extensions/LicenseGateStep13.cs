/*
 * Thirteenth stage: reduces the key from LicenseGateStep12 and optionally XORs it. It then
 * forwards the key to LicenseGateStep14 unless the character-count check returns early.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{

    internal static class LicenseGateStep13
    {
        internal static void Run(ulong key, string exceptionBehavior, udrmcw exceptionBehaviorEnum)
        {
            key %= (ulong)udrmes.kmpgxu(949);
            if (key < (ulong)udrmes.kmpgxu(950))
            {
                if (key % (ulong)udrmes.kmpgxu(596) < (ulong)udrmes.kmpgxu(45))
                {
                    key ^= (ulong)udrmes.kmpgxu(951);
                }

                // hashed1 comes from the key, but only the hash of its formatted text feeds the
                // length check. hashed1 itself is not passed on.
                var hashed1 = key % (ulong)udrmes.kmpgxu(952);


                var hashed2 = hashed1.ToString(udrmer.kmpgxr(46694)).GetHashCode();
                var length = (hashed2 + udrmer.kmpgxr(46719)).ToArray().Count();

                if (length < udrmes.kmpgxu(6))
                {
                    return;
                }
            }

            LicenseGateStep14.Run(key, exceptionBehavior, exceptionBehaviorEnum);
        }

    }
}
