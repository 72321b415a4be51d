using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pymonm<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            // Same shape as the steps before it. The modulus, range, XOR mask and final check all
            // come from table lookups, so changing an index changes which inputs end early.
            pointless_number %= (ulong)pymsha.mckicj(3561);

            if ((decimal)pointless_number < pymsha.mckicj(363))
            {
                if (pointless_number % (ulong)pymsha.mckicj(3301) < (ulong)pymsha.mckicj(410))
                {
                    pointless_number ^= (ulong)pymsha.mckicj(3562);
                }
                ulong Mod = pointless_number % (ulong)pymsha.mckicj(3563);
                if ((Mod.ToString(pymsgz.mckicg(397270)) + pymsgz.mckicg(397256)).ToArray().Count() < pymsha.mckicj(5))
                {
                    return pymsha.mckicj(1) != 0;
                }
            }
            // This is the fall-through to the next step. Reordering the steps changes which
            // reductions apply before each range test, and so which inputs end early.
            return pymonn<b>.Loop(pointless_number, Key);
        }

    }
}
