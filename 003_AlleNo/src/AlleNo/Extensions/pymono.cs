using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pymono<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            // Same shape as the steps before it. Because of the modulus, the number stays below
            // mckicj(3567) for the rest of this step.
            pointless_number %= (ulong)pymsha.mckicj(3567);

            if ((decimal)pointless_number < pymsha.mckicj(369))
            {
                if (pointless_number % (ulong)pymsha.mckicj(838) < (ulong)pymsha.mckicj(653))
                {
                    pointless_number ^= (ulong)pymsha.mckicj(3568);
                }
                ulong Mod = pointless_number % (ulong)pymsha.mckicj(3569);
                if ((Mod.ToString(pymsgz.mckicg(397216)) + pymsgz.mckicg(397218)).ToArray().Count() < pymsha.mckicj(5))
                {
                    return pymsha.mckicj(1) != 0;
                }
            }
            // Continues to pymonp with the reduced number and the key unchanged.
            return pymonp<b>.Loop(pointless_number, Key);
        }

    }
}
