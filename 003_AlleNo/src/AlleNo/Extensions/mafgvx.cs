/*
 * Runs the tenth BuildTime-based stage. It bounds the number with a modulus, tests it against a
 * threshold, may XOR it and returns a fixed boolean when a formatted string falls below a length
 * limit. Otherwise it forwards the number, Key and BuildTime to mafgvy.Loop, using the same steps
 * as the earlier links.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class mafgvx
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number = pointless_number % (ulong)maflmq.lhgaqa(3929);
            if ((decimal)pointless_number < (decimal)maflmq.lhgaqa(321))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(3930) < (ulong)maflmq.lhgaqa(539))
                {
                    pointless_number = pointless_number ^ (ulong)maflmq.lhgaqa(3931);
                }
                // The remainder is taken after the optional XOR, so the XOR affects the length
                // test as well as the forwarded value.
                ulong _result = pointless_number % (ulong)maflmq.lhgaqa(3932);
                if ((_result.ToString(maflmp.lhgapx(519310)) + maflmp.lhgapx(519304)).ToCharArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }
            return mafgvy.Loop(pointless_number, Key, BuildTime);
        }
    }
}
