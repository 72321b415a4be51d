/*
 * Performs one chain step that reduces the number by its own modulus. Inside the bound, it returns
 * the pymsha.mckicj(1) boolean when the formatted checksum plus suffix is short enough. Otherwise
 * pymopx<b>.Loop decides the result.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class pymopw<b> where b : pymolh,new()
    {
        internal static bool Loop (ulong pointless_number, string Key)
        {
        pointless_number %= (ulong)(long)pymsha.mckicj(3790);
        if ((decimal)pointless_number < new decimal(pymsha.mckicj(321)))
        {
        if (pointless_number % (ulong)(long)pymsha.mckicj(3264) < (ulong)(long)pymsha.mckicj(886))
        pointless_number ^= (ulong)pymsha.mckicj(3791);
        ulong CalculatedCheckSum = pointless_number % (ulong)(long)pymsha.mckicj(3792);
        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(CalculatedCheckSum.ToString(pymsgz.mckicg(395757)) + pymsgz.mckicg(395759))) < pymsha.mckicj(5))
        return pymsha.mckicj(1) != 0;
        }
        // A value at or above the bound skips the checksum entirely and is forwarded already
        // reduced.
        return pymopx<b>.Loop(pointless_number, Key);
        }
    }
}
