using System;
using System.Linq;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    internal static class mafgza
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            // Reduce first so the comparison and the XOR below work on a bounded value.
            pointless_number = pointless_number % (ulong)maflmq.lhgaqa(4202);
            // Runs at most once, because the body either returns true or breaks.
            while ((decimal)pointless_number < new decimal(maflmq.lhgaqa(426)))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(3121) < (ulong)maflmq.lhgaqa(433))
                    pointless_number = pointless_number ^= (ulong)maflmq.lhgaqa(4203);
                var pointless_value = pointless_number % (ulong)maflmq.lhgaqa(4204);
                // A short formatted string accepts early; a long one passes on.
                if ((pointless_value.ToString(maflmp.lhgapx(497475)) + maflmp.lhgapx(497469)).ToArray().Count() < maflmq.lhgaqa(6))
                    return maflmq.lhgaqa(1) != 0;
                else
                    break;
            }
            // Otherwise continue the chain with the scrambled value.
            return mafgzb.Loop(pointless_number, Key, BuildTime);
        }
    }
}
