/*
 * Reduces the number by pymsha.mckicj(2526) and applies the same early-return test as the other
 * steps. A number that fails the test moves on to pymoqc<b> with its reduced and possibly flipped
 * value.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class pymoqb<b> where b : pymolh,new()
    {
        internal static bool Loop (ulong pointless_number, string Key)
        {
        pointless_number %= (ulong)(long)pymsha.mckicj(2526);
        if ((decimal)pointless_number < new decimal(pymsha.mckicj(362)))
        {
        // The threshold here comes from pymsha.mckicj(869), so whether the XOR runs depends on
        // that value and on the remainder.
        if (pointless_number % (ulong)(long)pymsha.mckicj(381) < (ulong)(long)pymsha.mckicj(869))
        pointless_number ^= (ulong)pymsha.mckicj(3806);
        ulong CalculatedCheckSum = pointless_number % (ulong)(long)pymsha.mckicj(3807);
        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(CalculatedCheckSum.ToString(pymsgz.mckicg(395653)) + pymsgz.mckicg(395655))) < pymsha.mckicj(5))
        return pymsha.mckicj(1) != 0;
        }
        return pymoqc<b>.Loop(pointless_number, Key);
        }
    }
}
