using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pymonx<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            // Same shape as the steps before it. This is the second-to-last numeric step before
            // the exit.
            pointless_number %= (ulong)pymsha.mckicj(3596);

            if ((decimal)pointless_number < pymsha.mckicj(372))
            {
                if (pointless_number % (ulong)pymsha.mckicj(3096) < (ulong)pymsha.mckicj(3597))
                {
                    pointless_number ^= (ulong)pymsha.mckicj(3598);
                }
                ulong Mod = pointless_number % (ulong)pymsha.mckicj(3599);
                if ((Mod.ToString(pymsgz.mckicg(396524)) + pymsgz.mckicg(396526)).ToArray().Count() < pymsha.mckicj(5))
                {
                    return pymsha.mckicj(1) != 0;
                }
            }
            // Continues to pymony with the reduced number and the key unchanged.
            return pymony<b>.Loop(pointless_number, Key);
        }

    }
}
