using System;
using System.Linq;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    internal static class mafgzb
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            // Reduce by this step's own modulus before testing against its bound.
            pointless_number = pointless_number % (ulong)maflmq.lhgaqa(4205);
            // Runs at most once, because the body either returns true or breaks.
            while ((decimal)pointless_number < new decimal(maflmq.lhgaqa(419)))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(875) < (ulong)maflmq.lhgaqa(3069))
                    pointless_number = pointless_number ^= (ulong)maflmq.lhgaqa(4206);
                var pointless_value = pointless_number % (ulong)maflmq.lhgaqa(4207);
                // Early acceptance depends on the character count only, not on the characters
                // themselves.
                if ((pointless_value.ToString(maflmp.lhgapx(497448)) + maflmp.lhgapx(497450)).ToArray().Count() < maflmq.lhgaqa(6))
                    return maflmq.lhgaqa(1) != 0;
                else
                    break;
            }
            // Otherwise hand off to the last scrambling step.
            return mafgzc.Loop(pointless_number, Key, BuildTime);
        }
    }
}
