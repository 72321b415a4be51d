using System;
using System.Linq;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    internal static class mafgyx
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            // Reduce the input by the first constant so the loop bound below is compared against a
            // bounded value rather than the full ulong range.
            pointless_number = pointless_number % (ulong)maflmq.lhgaqa(4192);
            // The loop body always returns or breaks, so it runs at most once and acts as a
            // conditional block.
            while ((decimal)pointless_number < new decimal(maflmq.lhgaqa(431)))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(3190) < (ulong)maflmq.lhgaqa(286))
                    pointless_number = pointless_number ^= (ulong)maflmq.lhgaqa(4193);
                var pointless_value = pointless_number % (ulong)maflmq.lhgaqa(4194);
                // Accept early only when the formatted remainder plus suffix is shorter than the
                // length limit; otherwise fall through to the next step.
                if ((pointless_value.ToString(maflmp.lhgapx(497533)) + maflmp.lhgapx(497535)).ToArray().Count() < maflmq.lhgaqa(6))
                    return maflmq.lhgaqa(1) != 0;
                else
                    break;
            }
            // Passes the transformed number on, so each step in the chain sees the previous step's
            // scrambled value.
            return mafgyy.Loop(pointless_number, Key, BuildTime);
        }
    }
}
