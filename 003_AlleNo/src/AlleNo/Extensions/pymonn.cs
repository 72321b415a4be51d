using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pymonn<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            // Same shape as the steps before it. Only the early return at the inner check stops
            // the chain; every other path continues to pymono.
            pointless_number %= (ulong)pymsha.mckicj(3564);

            if ((decimal)pointless_number < pymsha.mckicj(407))
            {
                if (pointless_number % (ulong)pymsha.mckicj(552) < (ulong)pymsha.mckicj(693))
                {
                    pointless_number ^= (ulong)pymsha.mckicj(3565);
                }
                ulong Mod = pointless_number % (ulong)pymsha.mckicj(3566);
                if ((Mod.ToString(pymsgz.mckicg(397243)) + pymsgz.mckicg(397245)).ToArray().Count() < pymsha.mckicj(5))
                {
                    return pymsha.mckicj(1) != 0;
                }
            }
            // Forwards the possibly XORed number, so later steps see a value that depends on every
            // earlier branch taken.
            return pymono<b>.Loop(pointless_number, Key);
        }

    }
}
