using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pymonk<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            // Each step in this chain has the same shape. It reduces the number, may end early
            // with the value of mckicj(1) != 0, and otherwise passes the number and Key unchanged
            // to the next step.
            pointless_number %= (ulong)pymsha.mckicj(3553);

            if ((decimal)pointless_number < pymsha.mckicj(347))
            {
                if (pointless_number % (ulong)pymsha.mckicj(3058) < (ulong)pymsha.mckicj(3554))
                {
                    pointless_number ^= (ulong)pymsha.mckicj(3555);
                }
                ulong Mod = pointless_number % (ulong)pymsha.mckicj(3556);
                if ((Mod.ToString(pymsgz.mckicg(397309)) + pymsgz.mckicg(397311)).ToArray().Count() < pymsha.mckicj(5))
                {
                    return pymsha.mckicj(1) != 0;
                }
            }
            // Any value that misses the early return falls through to the next step, so the chain
            // always reaches pymonz<b>.Exit unless some step ends early.
            return pymonl<b>.Loop(pointless_number, Key);
        }

    }
}
