/*
 * Performs one more reduce-and-check step. Inside the bound, an optional XOR feeds a checksum
 * whose formatted text length decides an early boolean return. Otherwise the number continues to
 * pymoqd<b>.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class pymoqc<b> where b : pymolh,new()
    {
        internal static bool Loop (ulong pointless_number, string Key)
        {
        pointless_number %= (ulong)(long)pymsha.mckicj(3808);
        if ((decimal)pointless_number < new decimal(pymsha.mckicj(436)))
        {
        if (pointless_number % (ulong)(long)pymsha.mckicj(697) < (ulong)(long)pymsha.mckicj(3093))
        pointless_number ^= (ulong)pymsha.mckicj(3809);
        ulong CalculatedCheckSum = pointless_number % (ulong)(long)pymsha.mckicj(3810);
        // The format and suffix strings come from pymsgz, so the lengths compared here are fixed
        // only at run time.
        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(CalculatedCheckSum.ToString(pymsgz.mckicg(398954)) + pymsgz.mckicg(398956))) < pymsha.mckicj(5))
        return pymsha.mckicj(1) != 0;
        }
        return pymoqd<b>.Loop(pointless_number, Key);
        }
    }
}
