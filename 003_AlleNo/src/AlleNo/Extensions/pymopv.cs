/*
 * Repeats the reduce, compare, XOR and checksum-length test with different pymsha values. It
 * returns early only when the length test passes inside the bound, and otherwise hands the number
 * to pymopw<b>.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class pymopv<b> where b : pymolh,new()
    {
        internal static bool Loop (ulong pointless_number, string Key)
        {
        pointless_number %= (ulong)(long)pymsha.mckicj(3786);
        if ((decimal)pointless_number < new decimal(pymsha.mckicj(330)))
        {
        // Only this if controls the XOR; the checksum line that follows runs either way.
        if (pointless_number % (ulong)(long)pymsha.mckicj(3787) < (ulong)(long)pymsha.mckicj(411))
        pointless_number ^= (ulong)pymsha.mckicj(3788);
        ulong CalculatedCheckSum = pointless_number % (ulong)(long)pymsha.mckicj(3789);
        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(CalculatedCheckSum.ToString(pymsgz.mckicg(395768)) + pymsgz.mckicg(395770))) < pymsha.mckicj(5))
        return pymsha.mckicj(1) != 0;
        }
        return pymopw<b>.Loop(pointless_number, Key);
        }
    }
}
