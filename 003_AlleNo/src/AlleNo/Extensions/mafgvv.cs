/*
 * Runs the eighth BuildTime-based stage. It bounds the number, and inside a threshold it may XOR
 * the number and returns a fixed boolean if a formatted string is shorter than a limit. Otherwise
 * it forwards the number, Key and BuildTime to mafgvw.Loop, and it keeps no state between calls.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class mafgvv
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number = pointless_number % (ulong)maflmq.lhgaqa(3923);
            if ((decimal)pointless_number < (decimal)maflmq.lhgaqa(512))
            {
                // The XOR changes the number that is both formatted below and forwarded, so
                // skipping it changes what later stages see.
                if (pointless_number % (ulong)maflmq.lhgaqa(336) < (ulong)maflmq.lhgaqa(3279))
                {
                    pointless_number = pointless_number ^ (ulong)maflmq.lhgaqa(3924);
                }
                ulong _result = pointless_number % (ulong)maflmq.lhgaqa(3925);
                if ((_result.ToString(maflmp.lhgapx(519349)) + maflmp.lhgapx(519351)).ToCharArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }
            return mafgvw.Loop(pointless_number, Key, BuildTime);
        }
    }
}
