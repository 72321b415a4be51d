/*
 * Third stage of the chain, between LicenseGateStep2 and LicenseGateStep4, transforming the key
 * with this stage's own table values.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{

    internal static class LicenseGateStep3
    {
        internal static void Run(ulong key, string exceptionBehavior, udrmcw exceptionBehaviorEnum)
        {
            key %= (ulong)udrmes.kmpgxu(907);
            if (key < (ulong)udrmes.kmpgxu(908))
            {
                if (key % (ulong)udrmes.kmpgxu(909) < (ulong)udrmes.kmpgxu(44))
                {
                    key ^= (ulong)udrmes.kmpgxu(910);
                }

                var hashed1 = key % (ulong)udrmes.kmpgxu(911);


                // The number is formatted with a table-supplied format string before hashing, so
                // the hash depends on that format as well as on the number.
                var hashed2 = hashed1.ToString(udrmer.kmpgxr(47002)).GetHashCode();
                var length = (hashed2 + udrmer.kmpgxr(46993)).ToArray().Count();

                if (length < udrmes.kmpgxu(6))
                {
                    return;
                }
            }

            LicenseGateStep4.Run(key, exceptionBehavior, exceptionBehaviorEnum);
        }

    }
}
