/*
 * Runs the second BuildTime-based stage. It reduces the number, and inside a threshold it may XOR
 * the number and returns a fixed boolean when a formatted remainder plus suffix is shorter than
 * maflmq.lhgaqa(6). Otherwise it calls mafgvq.Loop with the number, Key and BuildTime, and Key and
 * BuildTime are never read here.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class mafgvp
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number = pointless_number % (ulong)maflmq.lhgaqa(3904);
            // Numbers at or above the threshold skip the inner checks and are forwarded unchanged
            // after the modulo.
            if ((decimal)pointless_number < (decimal)maflmq.lhgaqa(680))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(2388) < (ulong)maflmq.lhgaqa(407))
                {
                    pointless_number = pointless_number ^ (ulong)maflmq.lhgaqa(3905);
                }
                ulong _result = pointless_number % (ulong)maflmq.lhgaqa(3906);
                if ((_result.ToString(maflmp.lhgapx(519991)) + maflmp.lhgapx(519985)).ToCharArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }
            return mafgvq.Loop(pointless_number, Key, BuildTime);
        }
    }
}
