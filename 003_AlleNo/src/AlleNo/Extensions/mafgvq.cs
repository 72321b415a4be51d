/*
 * Runs the third BuildTime-based stage. It bounds the number with a modulus and, only inside a
 * threshold, may XOR it and returns a fixed boolean if a formatted string is short. All other
 * paths forward the current number, Key and BuildTime to mafgvr.Loop, so the number may change
 * here before the next stage reduces it again.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class mafgvq
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number = pointless_number % (ulong)maflmq.lhgaqa(3907);
            if ((decimal)pointless_number < (decimal)maflmq.lhgaqa(513))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(3220) < (ulong)maflmq.lhgaqa(695))
                {
                    pointless_number = pointless_number ^ (ulong)maflmq.lhgaqa(3908);
                }
                ulong _result = pointless_number % (ulong)maflmq.lhgaqa(3909);
                // Count() over the char array is the length of the concatenated string, which is
                // the formatted remainder plus a fixed suffix.
                if ((_result.ToString(maflmp.lhgapx(519964)) + maflmp.lhgapx(519966)).ToCharArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }
            return mafgvr.Loop(pointless_number, Key, BuildTime);
        }
    }
}
