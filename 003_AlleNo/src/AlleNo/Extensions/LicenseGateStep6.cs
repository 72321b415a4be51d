/*
 * Sixth stage of the chain. It repeats the reduce, XOR and length test with its own values and
 * passes the result to LicenseGateStep7.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{

    internal static class LicenseGateStep6
    {
        internal static void Run(ulong key, string exceptionBehavior, udrmcw exceptionBehaviorEnum)
        {
            key %= (ulong)udrmes.kmpgxu(919);
            if (key < (ulong)udrmes.kmpgxu(920))
            {
                if (key % (ulong)udrmes.kmpgxu(921) < (ulong)udrmes.kmpgxu(6))
                {
                    key ^= (ulong)udrmes.kmpgxu(922);
                }

                var hashed1 = key % (ulong)udrmes.kmpgxu(923);


                // GetHashCode gives an int that may be negative, which adds a minus sign to the
                // counted characters.
                var hashed2 = hashed1.ToString(udrmer.kmpgxr(47092)).GetHashCode();
                var length = (hashed2 + udrmer.kmpgxr(47074)).ToArray().Count();

                if (length < udrmes.kmpgxu(6))
                {
                    return;
                }
            }

            LicenseGateStep7.Run(key, exceptionBehavior, exceptionBehaviorEnum);
        }

    }
}
