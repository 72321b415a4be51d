/*
 * Decides whether to hand the seed, string and context to tvekys.gnggnp or to return, using two
 * loops that XOR a state value with a fixed key and switch on the result. The first loop works on
 * the seed after a modulus cut, testing it against a bound and a remainder threshold. The second
 * loop hashes the formatted remainder and checks the length of the resulting text.
 */
using System;

namespace AlleNo.Extensions;

internal static class tvekyr
{
    internal static void ljahxl(ulong seed, string text, tvelgg context)
    {
        int hash = default;
        // The long cast means a negative looked-up modulus becomes a very large ulong.
        seed %= (ulong)(long)tvelid.vlqgvg(423);
        bool mix = false;
        bool ready = false;
        int state = tvekvf.hhxiko(63);
        while (!ready)
        {
            // The labels are decoded values; each assignment below becomes a label only after this
            // XOR.
            state ^= tvelid.vlqgvg(1080);
            switch (state)
            {
            case -87:
                if (seed % (ulong)(long)tvelid.vlqgvg(425) >= (ulong)(long)tvelid.vlqgvg(7))
                {
                    // This break ends the switch, not the loop; the while test sees ready and
                    // stops.
                    ready = true;
                    break;
                }
                state = -11;
                break;
            case -86:
                state = IronXL.WorkSheet.odpxkg(57);
                break;
            case -85:
                if (seed >= (ulong)(long)tvelid.vlqgvg(424))
                {
                    // The early forward passes the seed as reduced, without the later XOR.
                    tvekys.gnggnp(seed, text, context);
                    return;
                }
                state = -16;
                break;
            case -84:
                mix = true;
                ready = true;
                break;
            // States outside the labels reset to the start value instead of leaving.
            default:
                state = tvekvf.hhxiko(63);
                break;
            }
        }
        // Sign extension means -1 as an int XORs all 64 bits of the seed.
        if (mix)
        {
            seed ^= (ulong)tvelid.vlqgvg(426);
        }
        ulong remainder = seed % (ulong)(long)tvelid.vlqgvg(427);
        int innerState = tvekvf.hhxiko(69);
        // This loop has no condition and ends only through a return.
        while (true)
        {
            innerState ^= tvelid.vlqgvg(22);
            switch (innerState)
            {
            case -91:
                hash = remainder.ToString(tvelic.vlqgvd(101)).GetHashCode();
                innerState = -2;
                break;
            case -90:
                // Count over ToArray equals the string length; with hash at 0 this is 1 plus the
                // suffix length.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + tvelic.vlqgvd(103))) >= tvelid.vlqgvg(6))
                {
                    tvekys.gnggnp(seed, text, context);
                    return;
                }
                innerState = -16;
                break;
            case -89:
                innerState = IronXL.WorkSheet.odpxkg(51);
                break;
            case -88:
                return;
            default:
                innerState = tvekvf.hhxiko(69);
                break;
            }
        }
    }
}
