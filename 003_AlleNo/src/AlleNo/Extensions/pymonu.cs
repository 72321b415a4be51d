using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pymonu<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            // Same shape as the steps before it. The inner remainder is compared with mckicj(6) to
            // decide whether to XOR.
            pointless_number %= (ulong)pymsha.mckicj(3585);

            if ((decimal)pointless_number < pymsha.mckicj(374))
            {
                if (pointless_number % (ulong)pymsha.mckicj(2896) < (ulong)pymsha.mckicj(6))
                {
                    pointless_number ^= (ulong)pymsha.mckicj(3586);
                }
                ulong Mod = pointless_number % (ulong)pymsha.mckicj(3587);
                if ((Mod.ToString(pymsgz.mckicg(396333)) + pymsgz.mckicg(396335)).ToArray().Count() < pymsha.mckicj(5))
                {
                    return pymsha.mckicj(1) != 0;
                }
            }
            // Continues to pymonv with the reduced number and the key unchanged.
            return pymonv<b>.Loop(pointless_number, Key);
        }

    }
}
