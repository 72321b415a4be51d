using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pymonq<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            // Same shape as the steps before it. The early return depends on the length of the
            // formatted Mod plus a fixed suffix being below mckicj(5).
            pointless_number %= (ulong)pymsha.mckicj(3573);

            if ((decimal)pointless_number < pymsha.mckicj(291))
            {
                if (pointless_number % (ulong)pymsha.mckicj(928) < (ulong)pymsha.mckicj(12))
                {
                    pointless_number ^= (ulong)pymsha.mckicj(3574);
                }
                ulong Mod = pointless_number % (ulong)pymsha.mckicj(3575);
                if ((Mod.ToString(pymsgz.mckicg(396410)) + pymsgz.mckicg(396412)).ToArray().Count() < pymsha.mckicj(5))
                {
                    return pymsha.mckicj(1) != 0;
                }
            }
            // Continues to pymonr with the reduced number and the key unchanged.
            return pymonr<b>.Loop(pointless_number, Key);
        }

    }
}
