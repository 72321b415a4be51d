/*
 * Reduces the number, then inside the bound optionally XORs it and tests the formatted checksum
 * length. On success it returns the pymsha.mckicj(1) boolean, and otherwise it forwards to
 * pymoqf<b>.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class pymoqe<b> where b : pymolh,new()
    {
        internal static bool Loop (ulong pointless_number, string Key)
        {
        pointless_number %= (ulong)(long)pymsha.mckicj(3814);
        if ((decimal)pointless_number < new decimal(pymsha.mckicj(424)))
        {
        // The remainder modulus here is pymsha.mckicj(13), also used elsewhere as a starting loop
        // state.
        if (pointless_number % (ulong)(long)pymsha.mckicj(13) < (ulong)(long)pymsha.mckicj(3351))
        pointless_number ^= (ulong)pymsha.mckicj(3815);
        ulong CalculatedCheckSum = pointless_number % (ulong)(long)pymsha.mckicj(3816);
        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(CalculatedCheckSum.ToString(pymsgz.mckicg(398916)) + pymsgz.mckicg(398918))) < pymsha.mckicj(5))
        return pymsha.mckicj(1) != 0;
        }
        return pymoqf<b>.Loop(pointless_number, Key);
        }
    }
}
