/*
 * Runs the fourth BuildTime-based stage, built like its neighbours. It applies a modulus and a
 * threshold test, may XOR the number, and returns a fixed boolean only when a formatted string
 * falls below a length limit. Otherwise the possibly changed number goes to mafgvs.Loop together
 * with Key and BuildTime, neither of which is read here.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class mafgvr
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number = pointless_number % (ulong)maflmq.lhgaqa(3910);
            if ((decimal)pointless_number < (decimal)maflmq.lhgaqa(556))
            {
                // The XOR runs only when the remainder falls below a second limit, so the number
                // mafgvs receives depends on both tests.
                if (pointless_number % (ulong)maflmq.lhgaqa(1132) < (ulong)maflmq.lhgaqa(3448))
                {
                    pointless_number = pointless_number ^ (ulong)maflmq.lhgaqa(3911);
                }
                ulong _result = pointless_number % (ulong)maflmq.lhgaqa(3912);
                if ((_result.ToString(maflmp.lhgapx(519945)) + maflmp.lhgapx(519947)).ToCharArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }
            return mafgvs.Loop(pointless_number, Key, BuildTime);
        }
    }
}
