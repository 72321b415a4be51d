using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pymonw<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            // Same shape as the steps before it. The XOR happens when the remainder is below
            // mckicj(2360).
            pointless_number %= (ulong)pymsha.mckicj(3592);

            if ((decimal)pointless_number < pymsha.mckicj(304))
            {
                if (pointless_number % (ulong)pymsha.mckicj(3593) < (ulong)pymsha.mckicj(2360))
                {
                    pointless_number ^= (ulong)pymsha.mckicj(3594);
                }
                ulong Mod = pointless_number % (ulong)pymsha.mckicj(3595);
                if ((Mod.ToString(pymsgz.mckicg(396295)) + pymsgz.mckicg(396537)).ToArray().Count() < pymsha.mckicj(5))
                {
                    return pymsha.mckicj(1) != 0;
                }
            }
            // Continues to pymonx with the reduced number and the key unchanged.
            return pymonx<b>.Loop(pointless_number, Key);
        }

    }
}
