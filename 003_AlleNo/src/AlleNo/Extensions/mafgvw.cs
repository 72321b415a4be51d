/*
 * Runs the ninth BuildTime-based stage. It reduces the number modulo its divisor and, only below a
 * threshold, may XOR it and returns a fixed boolean if a formatted remainder plus suffix is short.
 * Every other path hands the number, Key and BuildTime on to mafgvx.Loop, and Key and BuildTime
 * are not read here.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class mafgvw
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number = pointless_number % (ulong)maflmq.lhgaqa(3926);
            // Both sides are compared as decimal, so the comparison is exact even for a negative
            // limit.
            if ((decimal)pointless_number < (decimal)maflmq.lhgaqa(346))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(3041) < (ulong)maflmq.lhgaqa(3065))
                {
                    pointless_number = pointless_number ^ (ulong)maflmq.lhgaqa(3927);
                }
                ulong _result = pointless_number % (ulong)maflmq.lhgaqa(3928);
                if ((_result.ToString(maflmp.lhgapx(519329)) + maflmp.lhgapx(519331)).ToCharArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }
            return mafgvx.Loop(pointless_number, Key, BuildTime);
        }
    }
}
