/*
 * Runs the seventh BuildTime-based stage. It reduces the number modulo its divisor and, only below
 * a threshold, may XOR it and returns a fixed boolean if a formatted remainder is short. Every
 * other path calls mafgvv.Loop with the current number, Key and BuildTime, which are passed
 * through untouched.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class mafgvu
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number = pointless_number % (ulong)maflmq.lhgaqa(3920);
            if ((decimal)pointless_number < (decimal)maflmq.lhgaqa(552))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(433) < (ulong)maflmq.lhgaqa(3104))
                {
                    pointless_number = pointless_number ^ (ulong)maflmq.lhgaqa(3921);
                }
                ulong _result = pointless_number % (ulong)maflmq.lhgaqa(3922);
                // The only part of this string that varies is the remainder's formatted length;
                // the suffix is fixed, so the outcome depends on how many characters _result
                // formats to.
                if ((_result.ToString(maflmp.lhgapx(519368)) + maflmp.lhgapx(519370)).ToCharArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }
            return mafgvv.Loop(pointless_number, Key, BuildTime);
        }
    }
}
