/*
 * Repeats the modulus, bound, XOR and checksum-length pattern with its own pymsha indices. A pass
 * returns the pymsha.mckicj(1) boolean, and every other case goes to pymoqb<b>.Loop.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class pymoqa<b> where b : pymolh,new()
    {
        internal static bool Loop (ulong pointless_number, string Key)
        {
        pointless_number %= (ulong)(long)pymsha.mckicj(3803);
        // The bound uses pymsha.mckicj(8), the same value pymopy uses as its XOR threshold; it
        // decides whether the checksum test runs.
        if ((decimal)pointless_number < new decimal(pymsha.mckicj(8)))
        {
        if (pointless_number % (ulong)(long)pymsha.mckicj(838) < (ulong)(long)pymsha.mckicj(429))
        pointless_number ^= (ulong)pymsha.mckicj(3804);
        ulong CalculatedCheckSum = pointless_number % (ulong)(long)pymsha.mckicj(3805);
        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(CalculatedCheckSum.ToString(pymsgz.mckicg(395664)) + pymsgz.mckicg(395666))) < pymsha.mckicj(5))
        return pymsha.mckicj(1) != 0;
        }
        return pymoqb<b>.Loop(pointless_number, Key);
        }
    }
}
