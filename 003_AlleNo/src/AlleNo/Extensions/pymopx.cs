/*
 * Reduces, optionally XORs, and tests the checksum length like the other steps, with separate
 * constants. A failed bound or a failed length test forwards the current number to pymopy<b>.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class pymopx<b> where b : pymolh,new()
    {
        internal static bool Loop (ulong pointless_number, string Key)
        {
        pointless_number %= (ulong)(long)pymsha.mckicj(3793);
        if ((decimal)pointless_number < new decimal(pymsha.mckicj(325)))
        {
        if (pointless_number % (ulong)(long)pymsha.mckicj(3794) < (ulong)(long)pymsha.mckicj(30))
        pointless_number ^= (ulong)pymsha.mckicj(3795);
        // The checksum is the remainder after any XOR, so the flip on the previous line changes
        // which early return applies.
        ulong CalculatedCheckSum = pointless_number % (ulong)(long)pymsha.mckicj(3796);
        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(CalculatedCheckSum.ToString(pymsgz.mckicg(395730)) + pymsgz.mckicg(395732))) < pymsha.mckicj(5))
        return pymsha.mckicj(1) != 0;
        }
        return pymopy<b>.Loop(pointless_number, Key);
        }
    }
}
