/*
 * Reduces the incoming seed, then runs two switch loops whose state is decoded by XOR on each
 * pass, and either forwards to tvekym.bibmrp or returns. The first loop can forward immediately
 * when the reduced seed meets a bound. It can also stop, optionally marking the seed for an extra
 * XOR. The second loop derives a hash from the seed's remainder and forwards if text built from it
 * is long enough.
 */
using System;

namespace AlleNo.Extensions;

internal static class tvekyl
{
    internal static void rdtems(ulong seed, string text, tvelgg context)
    {
        int hash = default;
        // After this the seed is smaller than the modulus, which limits which later comparisons
        // can hold.
        seed %= (ulong)(long)tvelid.vlqgvg(397);
        bool mix = false;
        bool ready = false;
        int state = IronXL.RangeAddress.kusdaz(83);
        while (!ready)
        {
            // Each iteration applies the same key, so reaching a given label depends only on the
            // value the previous case assigned.
            state ^= tvelid.vlqgvg(1082);
            switch (state)
            {
            case -89:
                state = -6;
                break;
            case -88:
                if (seed >= (ulong)(long)tvelid.vlqgvg(398))
                {
                    tvekym.bibmrp(seed, text, context);
                    return;
                }
                state = -12;
                break;
            case -87:
                if (seed % (ulong)(long)tvelid.vlqgvg(399) >= (ulong)(long)tvelid.vlqgvg(5))
                {
                    // Setting ready without mix ends the loop without the extra XOR.
                    ready = true;
                    break;
                }
                state = IronXL.RangeAddress.kusdaz(78);
                break;
            case -86:
                mix = true;
                ready = true;
                break;
            // An unrecognized state reloads the initial value instead of throwing.
            default:
                state = IronXL.RangeAddress.kusdaz(83);
                break;
            }
        }
        // Only the branch that sets mix and ready together leads here.
        if (mix)
        {
            seed ^= (ulong)tvelid.vlqgvg(400);
        }
        // The modulus lookup differs from the one used to cut the seed, so the remainder can be
        // smaller still.
        ulong remainder = seed % (ulong)(long)tvelid.vlqgvg(32);
        int innerState = tvelid.vlqgvg(50);
        // The loop is unbounded; only the return statements end it.
        while (true)
        {
            innerState ^= tvelid.vlqgvg(512);
            switch (innerState)
            {
            case 88:
                hash = remainder.ToString(tvelic.vlqgvd(497)).GetHashCode();
                innerState = 12;
                break;
            case 89:
                innerState = 15;
                break;
            case 90:
                // When this runs before hash is assigned, the hashed text is "0", so the count is
                // 1 plus the suffix length.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + tvelic.vlqgvd(499))) >= tvelid.vlqgvg(6))
                {
                    tvekym.bibmrp(seed, text, context);
                    return;
                }
                innerState = tvelid.vlqgvg(33);
                break;
            case 91:
                return;
            default:
                innerState = tvelid.vlqgvg(50);
                break;
            }
        }
    }
}
