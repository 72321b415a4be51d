/*
 * Runs the eleventh BuildTime-based stage. It reduces the number, and inside a threshold it may
 * XOR the number and returns a fixed boolean if a formatted remainder is shorter than
 * maflmq.lhgaqa(6). Every other path passes the number, Key and BuildTime to mafgvz.Loop, and Key
 * and BuildTime are only forwarded.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class mafgvy
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number = pointless_number % (ulong)maflmq.lhgaqa(3933);
            if ((decimal)pointless_number < (decimal)maflmq.lhgaqa(362))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(3198) < (ulong)maflmq.lhgaqa(410))
                {
                    pointless_number = pointless_number ^ (ulong)maflmq.lhgaqa(3934);
                }
                ulong _result = pointless_number % (ulong)maflmq.lhgaqa(3935);
                // The format string and suffix come from maflmp.lhgapx, so the length limit is met
                // only for remainders whose formatted text is short enough.
                if ((_result.ToString(maflmp.lhgapx(519290)) + maflmp.lhgapx(519284)).ToCharArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }
            return mafgvz.Loop(pointless_number, Key, BuildTime);
        }
    }
}
