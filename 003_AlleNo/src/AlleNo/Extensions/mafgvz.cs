/*
 * Runs the last shown BuildTime-based stage. It bounds the number with a modulus and, only below a
 * threshold, may XOR it and returns a fixed boolean when a formatted string is short. Otherwise it
 * forwards the number, Key and BuildTime to mafgwa.Loop, which continues the chain past these
 * stages.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class mafgvz
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number = pointless_number % (ulong)maflmq.lhgaqa(3936);
            // A number at or above this threshold skips the XOR and the length test and goes
            // straight to mafgwa.
            if ((decimal)pointless_number < (decimal)maflmq.lhgaqa(407))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(552) < (ulong)maflmq.lhgaqa(693))
                {
                    pointless_number = pointless_number ^ (ulong)maflmq.lhgaqa(3937);
                }
                ulong _result = pointless_number % (ulong)maflmq.lhgaqa(3938);
                if ((_result.ToString(maflmp.lhgapx(519271)) + maflmp.lhgapx(519265)).ToCharArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }
            return mafgwa.Loop(pointless_number, Key, BuildTime);
        }
    }
}
