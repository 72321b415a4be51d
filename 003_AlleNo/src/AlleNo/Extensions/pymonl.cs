using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pymonl<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            // Same shape as pymonk. The reduction limits the number to below mckicj(3557) before
            // the range check, so the XOR below works on a bounded value.
            pointless_number %= (ulong)pymsha.mckicj(3557);

            if ((decimal)pointless_number < pymsha.mckicj(322))
            {
                if (pointless_number % (ulong)pymsha.mckicj(3558) < (ulong)pymsha.mckicj(539))
                {
                    pointless_number ^= (ulong)pymsha.mckicj(3559);
                }
                ulong Mod = pointless_number % (ulong)pymsha.mckicj(3560);
                if ((Mod.ToString(pymsgz.mckicg(397282)) + pymsgz.mckicg(397284)).ToArray().Count() < pymsha.mckicj(5))
                {
                    return pymsha.mckicj(1) != 0;
                }
            }
            // Key is never read or changed here. It is only forwarded, so the key reaching the
            // deep check is the caller's original string.
            return pymonm<b>.Loop(pointless_number, Key);
        }

    }
}
