/*
 * Performs a chain step whose bound is pymsha.mckicj(330), the same value pymopv uses, though with
 * different moduli. An early boolean return happens only for short checksum text, and otherwise
 * the call continues at pymopz<b>.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class pymopy<b> where b : pymolh,new()
    {
        internal static bool Loop (ulong pointless_number, string Key)
        {
        pointless_number %= (ulong)(long)pymsha.mckicj(3797);
        if ((decimal)pointless_number < new decimal(pymsha.mckicj(330)))
        {
        if (pointless_number % (ulong)(long)pymsha.mckicj(302) < (ulong)(long)pymsha.mckicj(8))
        pointless_number ^= (ulong)pymsha.mckicj(3798);
        ulong CalculatedCheckSum = pointless_number % (ulong)(long)pymsha.mckicj(3799);
        // Count over the character array equals the string length, so this tests how long the
        // formatted checksum and suffix are.
        if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(CalculatedCheckSum.ToString(pymsgz.mckicg(395719)) + pymsgz.mckicg(395705))) < pymsha.mckicj(5))
        return pymsha.mckicj(1) != 0;
        }
        return pymopz<b>.Loop(pointless_number, Key);
        }
    }
}
