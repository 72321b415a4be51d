using System;
using System.Linq;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    internal static class mafgyy
    {
        internal static bool Loop(ulong pointless_number, string Key, DateTime BuildTime)
        {
            // Same shape as the previous step, with its own modulus, bound, mask and format;
            // changing one step's constants changes every later step's input.
            pointless_number = pointless_number % (ulong)maflmq.lhgaqa(4195);
            // Runs at most once, because the body either returns true or breaks.
            while ((decimal)pointless_number < new decimal(maflmq.lhgaqa(329)))
            {
                if (pointless_number % (ulong)maflmq.lhgaqa(346) < (ulong)maflmq.lhgaqa(976))
                    pointless_number = pointless_number ^= (ulong)maflmq.lhgaqa(4196);
                var pointless_value = pointless_number % (ulong)maflmq.lhgaqa(4197);
                // Early acceptance is decided only by the character count of the formatted text.
                if ((pointless_value.ToString(maflmp.lhgapx(497514)) + maflmp.lhgapx(497508)).ToArray().Count() < maflmq.lhgaqa(6))
                    return maflmq.lhgaqa(1) != 0;
                else
                    break;
            }
            // Without an early accept, control moves to the next step in the chain.
            return mafgyz.Loop(pointless_number, Key, BuildTime);
        }
    }
}
