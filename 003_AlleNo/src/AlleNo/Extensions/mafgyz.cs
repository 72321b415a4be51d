using System;
using System.Linq;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    internal static class mafgyz
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            // Each step reduces by a different constant, so the value reaching later steps depends
            // on the order of the chain.
            pointless_number = pointless_number % (ulong)maflmq.lhgaqa(4198);
            // Runs at most once, because the body either returns true or breaks.
            while ((decimal)pointless_number < new decimal(maflmq.lhgaqa(346)))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(320) < (ulong)maflmq.lhgaqa(4199))
                    pointless_number = pointless_number ^= (ulong)maflmq.lhgaqa(4200);
                var pointless_value = pointless_number % (ulong)maflmq.lhgaqa(4201);
                // Returns true only when the formatted value plus suffix falls under the length
                // limit.
                if ((pointless_value.ToString(maflmp.lhgapx(497494)) + maflmp.lhgapx(497488)).ToArray().Count() < maflmq.lhgaqa(6))
                    return maflmq.lhgaqa(1) != 0;
                else
                    break;
            }
            // Forward the current value, not the original input, to the next step.
            return mafgza.Loop(pointless_number, Key, BuildTime);
        }
    }
}
