using System;
using System.Linq;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    internal static class mafgzc
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            // Last scrambling step, which reduces by its own modulus.
            pointless_number = pointless_number % (ulong)maflmq.lhgaqa(4208);
            // Runs at most once, because the body either returns true or breaks.
            while ((decimal)pointless_number < new decimal(maflmq.lhgaqa(372)))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(4209) < (ulong)maflmq.lhgaqa(3448))
                    pointless_number = pointless_number ^= (ulong)maflmq.lhgaqa(4210);
                var pointless_value = pointless_number % (ulong)maflmq.lhgaqa(4211);
                // Returns true only when the formatted length is under the limit.
                if ((pointless_value.ToString(maflmp.lhgapx(497429)) + maflmp.lhgapx(497431)).ToArray().Count() < maflmq.lhgaqa(6))
                    return maflmq.lhgaqa(1) != 0;
                else
                    break;
            }
            // Without an early accept, the chain ends in Exit, which leads to the deeper key
            // check.
            return mafgzd.Exit(pointless_number, Key, BuildTime);
        }
    }
}
