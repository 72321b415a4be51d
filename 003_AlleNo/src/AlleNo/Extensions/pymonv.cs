using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pymonv<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            // Same shape as the steps before it. Both the modulus and the XOR mask use indices
            // that no other step uses.
            pointless_number %= (ulong)pymsha.mckicj(3588);

            if ((decimal)pointless_number < pymsha.mckicj(411))
            {
                if (pointless_number % (ulong)pymsha.mckicj(552) < (ulong)pymsha.mckicj(3589))
                {
                    pointless_number ^= (ulong)pymsha.mckicj(3590);
                }
                ulong Mod = pointless_number % (ulong)pymsha.mckicj(3591);
                if ((Mod.ToString(pymsgz.mckicg(396306)) + pymsgz.mckicg(396308)).ToArray().Count() < pymsha.mckicj(5))
                {
                    return pymsha.mckicj(1) != 0;
                }
            }
            // Continues to pymonw with the reduced number and the key unchanged.
            return pymonw<b>.Loop(pointless_number, Key);
        }

    }
}
