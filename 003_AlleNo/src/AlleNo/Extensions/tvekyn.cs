/*
 * Decides whether to call tvekyo.lssrbq with the same seed, string and context or to return, using
 * two state machines driven by XOR. The seed is cut by a modulus and may be forwarded at once if
 * it reaches a bound. Otherwise it may be XORed, and its remainder is formatted and hashed. A
 * length check on text derived from that hash can then forward the call, while another case
 * returns.
 */
using System;

namespace AlleNo.Extensions;

internal static class tvekyn
{
    internal static void nxqibw(ulong seed, string text, tvelgg context)
    {
        int hash = default;
        // Everything after this sees a seed below the modulus, unless the modulus is zero, which
        // throws.
        seed %= (ulong)(long)tvelid.vlqgvg(405);
        bool mix = false;
        bool ready = false;
        int state = IronXL.WorkSheet.odpxkg(51);
        while (!ready)
        {
            // XORing with one key each pass means the same assignment always leads to the same
            // next label.
            state ^= tvelid.vlqgvg(1081);
            switch (state)
            {
            case -93:
                if (seed % (ulong)(long)tvelid.vlqgvg(407) >= (ulong)(long)tvelid.vlqgvg(34))
                {
                    // Ending through this branch leaves mix false, so no extra XOR follows.
                    ready = true;
                    break;
                }
                state = tvekvf.hhxiko(69);
                break;
            case -92:
                if (seed >= (ulong)(long)tvelid.vlqgvg(406))
                {
                    tvekyo.lssrbq(seed, text, context);
                    return;
                }
                state = -8;
                break;
            case -91:
                state = -2;
                break;
            case -90:
                mix = true;
                ready = true;
                break;
            // Unlisted states reset rather than leave the loop, so the loop can only end via ready
            // or return.
            default:
                state = IronXL.WorkSheet.odpxkg(51);
                break;
            }
        }
        // A negative int key sign-extends when cast; for example, -3 becomes 18446744073709551613.
        if (mix)
        {
            seed ^= (ulong)tvelid.vlqgvg(408);
        }
        // The remainder only feeds the hash; the forwarded seed is unchanged by this step.
        ulong remainder = seed % (ulong)(long)tvelid.vlqgvg(96);
        int innerState = tvelid.vlqgvg(19);
        while (true)
        {
            innerState ^= tvelid.vlqgvg(512);
            switch (innerState)
            {
            case 94:
                // The format string is looked up, so the hashed text depends on both the format
                // and the remainder.
                hash = remainder.ToString(tvelic.vlqgvd(415)).GetHashCode();
                innerState = tvelid.vlqgvg(523);
                break;
            case 95:
                innerState = 9;
                break;
            case 96:
                // Count over the char array is the string length, which is 1 plus the suffix
                // length while hash is still 0.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + tvelic.vlqgvd(409))) >= tvelid.vlqgvg(6))
                {
                    tvekyo.lssrbq(seed, text, context);
                    return;
                }
                innerState = 55;
                break;
            case 97:
                return;
            default:
                innerState = tvelid.vlqgvg(19);
                break;
            }
        }
    }
}
