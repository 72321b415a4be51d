/*
 * Forms the last step shown in the chain: it reduces the number, may XOR it, and checks the
 * checksum text length. It returns the pymsha.mckicj(1) boolean early or passes the number on to
 * pymoqh<b>.Loop.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class pymoqg<b> where b : pymolh,new()
    {
        internal static bool Loop (ulong pointless_number, string Key)
        {
        pointless_number %= (ulong)(long)pymsha.mckicj(3820);
        if ((decimal)pointless_number < new decimal(pymsha.mckicj(408)))
        {
        // pymsha.mckicj(3597) serves here as the threshold, whereas pymoqf uses it as the modulus.
        if (pointless_number % (ulong)(long)pymsha.mckicj(323) < (ulong)(long)pymsha.mckicj(3597))
        pointless_number ^= (ulong)pymsha.mckicj(3821);
        ulong CalculatedCheckSum = pointless_number % (ulong)(long)pymsha.mckicj(3822);
        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(CalculatedCheckSum.ToString(pymsgz.mckicg(398878)) + pymsgz.mckicg(398864))) < pymsha.mckicj(5))
        return pymsha.mckicj(1) != 0;
        }
        return pymoqh<b>.Loop(pointless_number, Key);
        }
    }
}
