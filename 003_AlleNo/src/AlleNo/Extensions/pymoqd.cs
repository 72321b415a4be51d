/*
 * Shares its bound value pymsha.mckicj(362) with pymoqb while using its own modulus and XOR
 * constant. A short checksum text returns the pymsha.mckicj(1) boolean, and anything else is
 * handed to pymoqe<b>.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class pymoqd<b> where b : pymolh,new()
    {
        internal static bool Loop (ulong pointless_number, string Key)
        {
        pointless_number %= (ulong)(long)pymsha.mckicj(3811);
        if ((decimal)pointless_number < new decimal(pymsha.mckicj(362)))
        {
        // Once the XOR runs, the flipped value is what gets reduced into the checksum and
        // forwarded.
        if (pointless_number % (ulong)(long)pymsha.mckicj(512) < (ulong)(long)pymsha.mckicj(408))
        pointless_number ^= (ulong)pymsha.mckicj(3812);
        ulong CalculatedCheckSum = pointless_number % (ulong)(long)pymsha.mckicj(3813);
        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(CalculatedCheckSum.ToString(pymsgz.mckicg(398943)) + pymsgz.mckicg(398929))) < pymsha.mckicj(5))
        return pymsha.mckicj(1) != 0;
        }
        return pymoqe<b>.Loop(pointless_number, Key);
        }
    }
}
