/*
 * Reduces the number by a modulus. Below a bound, it may XOR it and then checks the formatted
 * checksum length to return the pymsha.mckicj(1) boolean early. Any other case passes the number
 * on to pymopv<b>.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class pymopu<b> where b : pymolh,new()
    {
        internal static bool Loop (ulong pointless_number, string Key)
        {
        pointless_number %= (ulong)(long)pymsha.mckicj(3783);
        // Converting ulong to decimal is exact, so the bound comparison loses no precision.
        if ((decimal)pointless_number < new decimal(pymsha.mckicj(419)))
        {
        if (pointless_number % (ulong)(long)pymsha.mckicj(2261) < (ulong)(long)pymsha.mckicj(36))
        pointless_number ^= (ulong)pymsha.mckicj(3784);
        ulong CalculatedCheckSum = pointless_number % (ulong)(long)pymsha.mckicj(3785);
        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(CalculatedCheckSum.ToString(pymsgz.mckicg(395539)) + pymsgz.mckicg(395541))) < pymsha.mckicj(5))
        return pymsha.mckicj(1) != 0;
        }
        return pymopv<b>.Loop(pointless_number, Key);
        }
    }
}
