/*
 * Runs the fifth BuildTime-based stage. It reduces the number, and inside a threshold it may XOR
 * the number and returns a fixed boolean if a formatted remainder plus suffix is short. Any number
 * that does not return here, including every one at or above the threshold, is passed with Key and
 * BuildTime to mafgvt.Loop.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class mafgvs
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number = pointless_number % (ulong)maflmq.lhgaqa(3913);
            if ((decimal)pointless_number < (decimal)maflmq.lhgaqa(353))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(3914) < (ulong)maflmq.lhgaqa(2632))
                {
                    pointless_number = pointless_number ^ (ulong)maflmq.lhgaqa(3915);
                }
                // _result is only used to build the string whose length is tested; the number
                // forwarded afterwards is not reduced by it.
                ulong _result = pointless_number % (ulong)maflmq.lhgaqa(3916);
                if ((_result.ToString(maflmp.lhgapx(519414)) + maflmp.lhgapx(519408)).ToCharArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }
            return mafgvt.Loop(pointless_number, Key, BuildTime);
        }
    }
}
