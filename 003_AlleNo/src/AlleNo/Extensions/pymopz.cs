/*
 * Cuts the number down, flips its bits when a small remainder falls under a threshold, and checks
 * the formatted checksum length. It returns the pymsha.mckicj(1) boolean on success and defers to
 * pymoqa<b> otherwise.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class pymopz<b> where b : pymolh,new()
    {
        internal static bool Loop (ulong pointless_number, string Key)
        {
        // Each step reduces a number already reduced by earlier steps, so the value here cannot
        // exceed any earlier modulus.
        pointless_number %= (ulong)(long)pymsha.mckicj(3800);
        if ((decimal)pointless_number < new decimal(pymsha.mckicj(34)))
        {
        if (pointless_number % (ulong)(long)pymsha.mckicj(31) < (ulong)(long)pymsha.mckicj(10))
        pointless_number ^= (ulong)pymsha.mckicj(3801);
        ulong CalculatedCheckSum = pointless_number % (ulong)(long)pymsha.mckicj(3802);
        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(CalculatedCheckSum.ToString(pymsgz.mckicg(395691)) + pymsgz.mckicg(395693))) < pymsha.mckicj(5))
        return pymsha.mckicj(1) != 0;
        }
        return pymoqa<b>.Loop(pointless_number, Key);
        }
    }
}
