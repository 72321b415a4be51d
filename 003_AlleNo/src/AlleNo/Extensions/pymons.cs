using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pymons<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            // Same shape as the steps before it. The XOR only happens when the remainder falls
            // below mckicj(7).
            pointless_number %= (ulong)pymsha.mckicj(3579);

            if ((decimal)pointless_number < pymsha.mckicj(428))
            {
                if (pointless_number % (ulong)pymsha.mckicj(682) < (ulong)pymsha.mckicj(7))
                {
                    pointless_number ^= (ulong)pymsha.mckicj(3580);
                }
                ulong Mod = pointless_number % (ulong)pymsha.mckicj(3581);
                if ((Mod.ToString(pymsgz.mckicg(396371)) + pymsgz.mckicg(396373)).ToArray().Count() < pymsha.mckicj(5))
                {
                    return pymsha.mckicj(1) != 0;
                }
            }
            // Continues to pymont with the reduced number and the key unchanged.
            return pymont<b>.Loop(pointless_number, Key);
        }

    }
}
