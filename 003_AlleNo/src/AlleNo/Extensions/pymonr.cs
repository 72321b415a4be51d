using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pymonr<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            // Same shape as the steps before it. The range bound here uses mckicj(2191) rather
            // than a nearby index, so this step's range test differs from its neighbours'.
            pointless_number %= (ulong)pymsha.mckicj(3576);

            if ((decimal)pointless_number < pymsha.mckicj(2191))
            {
                if (pointless_number % (ulong)pymsha.mckicj(3235) < (ulong)pymsha.mckicj(557))
                {
                    pointless_number ^= (ulong)pymsha.mckicj(3577);
                }
                ulong Mod = pointless_number % (ulong)pymsha.mckicj(3578);
                if ((Mod.ToString(pymsgz.mckicg(396399)) + pymsgz.mckicg(396385)).ToArray().Count() < pymsha.mckicj(5))
                {
                    return pymsha.mckicj(1) != 0;
                }
            }
            // Continues to pymons with the reduced number and the key unchanged.
            return pymons<b>.Loop(pointless_number, Key);
        }

    }
}
