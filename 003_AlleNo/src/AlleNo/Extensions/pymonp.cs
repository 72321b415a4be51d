using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pymonp<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            // Same shape as the steps before it. The decimal cast only affects the comparison; the
            // stored ulong is unchanged.
            pointless_number %= (ulong)pymsha.mckicj(3570);

            if ((decimal)pointless_number < pymsha.mckicj(330))
            {
                if (pointless_number % (ulong)pymsha.mckicj(672) < (ulong)pymsha.mckicj(637))
                {
                    pointless_number ^= (ulong)pymsha.mckicj(3571);
                }
                ulong Mod = pointless_number % (ulong)pymsha.mckicj(3572);
                if ((Mod.ToString(pymsgz.mckicg(397205)) + pymsgz.mckicg(397207)).ToArray().Count() < pymsha.mckicj(5))
                {
                    return pymsha.mckicj(1) != 0;
                }
            }
            // Continues to pymonq with the reduced number and the key unchanged.
            return pymonq<b>.Loop(pointless_number, Key);
        }

    }
}
