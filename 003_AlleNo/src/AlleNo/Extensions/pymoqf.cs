/*
 * Applies the same chain step with the bound pymsha.mckicj(558). A short formatted checksum gives
 * an early boolean return, and every other case continues with pymoqg<b>.Loop.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class pymoqf<b> where b : pymolh,new()
    {
        internal static bool Loop (ulong pointless_number, string Key)
        {
        pointless_number %= (ulong)(long)pymsha.mckicj(3817);
        if ((decimal)pointless_number < new decimal(pymsha.mckicj(558)))
        {
        // The threshold pymsha.mckicj(436) reappears here after serving as a bound in pymoqc.
        if (pointless_number % (ulong)(long)pymsha.mckicj(3597) < (ulong)(long)pymsha.mckicj(436))
        pointless_number ^= (ulong)pymsha.mckicj(3818);
        ulong CalculatedCheckSum = pointless_number % (ulong)(long)pymsha.mckicj(3819);
        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(CalculatedCheckSum.ToString(pymsgz.mckicg(398889)) + pymsgz.mckicg(398891))) < pymsha.mckicj(5))
        return pymsha.mckicj(1) != 0;
        }
        return pymoqg<b>.Loop(pointless_number, Key);
        }
    }
}
