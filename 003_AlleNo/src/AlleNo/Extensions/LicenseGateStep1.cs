/*
 * Applies one stage of a fourteen-step key chain. The key is reduced modulo a table value and
 * XOR-altered when its remainder is small. It then passes, with exceptionBehavior unchanged, to
 * LicenseGateStep2, unless the length test below returns first.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{
    internal static class LicenseGateStep1
    {
        internal static void Run(ulong key, string exceptionBehavior, udrmcw exceptionBehaviorEnum)
        {
            key %= (ulong)udrmes.kmpgxu(898);
            if (key < (ulong)udrmes.kmpgxu(899))
            {
                if (key % (ulong)udrmes.kmpgxu(900) < (ulong)udrmes.kmpgxu(5))
                {
                    key ^= (ulong)udrmes.kmpgxu(901);
                }

                var hashed1 = key % (ulong)udrmes.kmpgxu(856);


                var hashed2 = hashed1.ToString(udrmer.kmpgxr(46801)).GetHashCode();
                // Adding the int hash to a string joins its decimal text with the suffix. So
                // length is that combined character count, including a minus sign when the hash is
                // negative.
                var length = (hashed2 + udrmer.kmpgxr(46805)).ToArray().Count();

                if (length < udrmes.kmpgxu(6))
                {
                    return;
                }
            }

            LicenseGateStep2.Run(key, exceptionBehavior, exceptionBehaviorEnum);
        }

    }
}
