/*
 * Passes the seed, string and context on to tvekyr.ljahxl or returns, with the choice made by two
 * switch loops whose state is XORed before each switch. The seed is reduced first. The first loop
 * can forward right away or end, possibly marking the seed for an XOR. The second loop formats the
 * remainder, hashes it, and tests the length of text built from that hash.
 */
using System;

namespace AlleNo.Extensions;

internal static class tvekyq
{
    internal static void gnemob(ulong seed, string text, tvelgg context)
    {
        int hash = default;
        // A zero modulus throws DivideByZeroException before any state is read.
        seed %= (ulong)(long)tvelid.vlqgvg(419);
        bool mix = false;
        bool ready = false;
        int state = IronXL.WorkSheet.odpxkg(57);
        while (!ready)
        {
            // Each pass applies the same key, so case labels correspond to the XOR of the assigned
            // values.
            state ^= tvelid.vlqgvg(27);
            switch (state)
            {
            case -87:
                // Forwarding here sends the reduced seed, before any extra XOR.
                if (seed >= (ulong)(long)tvelid.vlqgvg(420))
                {
                    tvekyr.ljahxl(seed, text, context);
                    return;
                }
                state = IronXL.RangeAddress.kusdaz(85);
                break;
            case -86:
                if (seed % (ulong)(long)tvelid.vlqgvg(13) >= (ulong)(long)tvelid.vlqgvg(34))
                {
                    ready = true;
                    break;
                }
                state = -10;
                break;
            case -85:
                state = -15;
                break;
            case -84:
                mix = true;
                ready = true;
                break;
            // A state matching no label restarts from the initial value.
            default:
                state = IronXL.WorkSheet.odpxkg(57);
                break;
            }
        }
        // The extra XOR runs only after the branch that set mix and ready together.
        if (mix)
        {
            seed ^= (ulong)tvelid.vlqgvg(421);
        }
        // The modulus lookup here is separate from the one that cut the seed.
        ulong remainder = seed % (ulong)(long)tvelid.vlqgvg(422);
        int innerState = tvekvf.hhxiko(60);
        while (true)
        {
            innerState ^= tvelid.vlqgvg(1082);
            switch (innerState)
            {
            case -93:
                innerState = -2;
                break;
            case -92:
                // If this runs before the hash case, hash.ToString() gives "0", so the length is 1
                // plus the suffix length.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + tvelic.vlqgvd(68))) >= tvelid.vlqgvg(6))
                {
                    tvekyr.ljahxl(seed, text, context);
                    return;
                }
                innerState = -5;
                break;
            case -91:
                // The remainder's formatted text is hashed, and the result depends on the
                // looked-up format string.
                hash = remainder.ToString(tvelic.vlqgvd(76)).GetHashCode();
                innerState = tvekvf.hhxiko(58);
                break;
            case -90:
                return;
            default:
                innerState = tvekvf.hhxiko(60);
                break;
            }
        }
    }
}
