using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pymont<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            // Same shape as the steps before it. The modulus index is 3582 and the range index is
            // 628.
            pointless_number %= (ulong)pymsha.mckicj(3582);

            if ((decimal)pointless_number < pymsha.mckicj(628))
            {
                if (pointless_number % (ulong)pymsha.mckicj(3140) < (ulong)pymsha.mckicj(12))
                {
                    pointless_number ^= (ulong)pymsha.mckicj(3583);
                }
                ulong Mod = pointless_number % (ulong)pymsha.mckicj(3584);
                if ((Mod.ToString(pymsgz.mckicg(396344)) + pymsgz.mckicg(396346)).ToArray().Count() < pymsha.mckicj(5))
                {
                    return pymsha.mckicj(1) != 0;
                }
            }
            // Continues to pymonu with the reduced number and the key unchanged.
            return pymonu<b>.Loop(pointless_number, Key);
        }

    }
}
