/*
 * Runs one link in a chain of stages that take Key and BuildTime. It bounds the number with a
 * modulus and, only when it is below a threshold, may XOR it and returns a fixed boolean if a
 * formatted string is short enough. Every other path passes the number on to mafgvp.Loop, and Key
 * and BuildTime are only forwarded.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class mafgvo
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            pointless_number = pointless_number % (ulong)maflmq.lhgaqa(3901);
            // The decimal comparison keeps both sides exact, so a negative int from maflmq.lhgaqa
            // stays negative instead of being converted to ulong.
            if ((decimal)pointless_number < (decimal)maflmq.lhgaqa(637))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(878) < (ulong)maflmq.lhgaqa(328))
                {
                    pointless_number = pointless_number ^ (ulong)maflmq.lhgaqa(3902);
                }
                ulong _result = pointless_number % (ulong)maflmq.lhgaqa(3903);
                if ((_result.ToString(maflmp.lhgapx(520010)) + maflmp.lhgapx(520004)).ToCharArray().Count() < maflmq.lhgaqa(6))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }
            return mafgvp.Loop(pointless_number, Key, BuildTime);
        }
    }
}
