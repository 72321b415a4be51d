/*
 * Runs the sixth BuildTime-based stage. Like the others, it bounds the number, tests it against a
 * threshold, may XOR it and returns a fixed boolean when a formatted string is shorter than
 * maflmq.lhgaqa(6). Otherwise it forwards the number, Key and BuildTime to mafgvu.Loop.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class mafgvt
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number = pointless_number % (ulong)maflmq.lhgaqa(3917);
            // This stage uses the same threshold index, 556, as mafgvr, but different divisors and
            // masks around it.
            if ((decimal)pointless_number < (decimal)maflmq.lhgaqa(556))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(982) < (ulong)maflmq.lhgaqa(3059))
                {
                    pointless_number = pointless_number ^ (ulong)maflmq.lhgaqa(3918);
                }
                ulong _result = pointless_number % (ulong)maflmq.lhgaqa(3919);
                if ((_result.ToString(maflmp.lhgapx(519395)) + maflmp.lhgapx(519389)).ToCharArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }
            return mafgvu.Loop(pointless_number, Key, BuildTime);
        }
    }
}
