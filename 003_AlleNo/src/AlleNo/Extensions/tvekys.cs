/*
 * Reduces a seed, then uses two XOR-decoded switch loops to decide whether to call tvekyt.oewkst
 * with the same seed, string and context or to return. In the first loop, a bound check can
 * forward at once, and a remainder check can end the loop, possibly with an extra XOR flagged. In
 * the second loop, the remainder is formatted and hashed, and a length test on derived text can
 * forward.
 */
using System;

namespace AlleNo.Extensions;

internal static class tvekys
{
    internal static void gnggnp(ulong seed, string text, tvelgg context)
    {
        int hash = default;
        // Once this runs, the seed is below the modulus, so bounds above it can never be reached;
        // a zero modulus throws.
        seed %= (ulong)(long)tvelid.vlqgvg(428);
        bool mix = false;
        bool ready = false;
        int state = tvekvf.hhxiko(59);
        while (!ready)
        {
            // The same key each pass makes the path through the cases deterministic for a given
            // start value.
            state ^= tvelid.vlqgvg(37);
            switch (state)
            {
            case -94:
                if (seed >= (ulong)(long)tvelid.vlqgvg(429))
                {
                    tvekyt.oewkst(seed, text, context);
                    return;
                }
                state = -3;
                break;
            case -93:
                if (seed % (ulong)(long)tvelid.vlqgvg(430) >= (ulong)(long)tvelid.vlqgvg(39))
                {
                    // Ending via this branch leaves mix false, so the seed is not XORed.
                    ready = true;
                    break;
                }
                state = -5;
                break;
            case -92:
                state = -6;
                break;
            case -91:
                mix = true;
                ready = true;
                break;
            // Any undecoded state reloads the initial value.
            default:
                state = tvekvf.hhxiko(59);
                break;
            }
        }
        // When cast, -2 as an int becomes 18446744073709551614, so negative keys affect the high
        // bits of the seed.
        if (mix)
        {
            seed ^= (ulong)tvelid.vlqgvg(431);
        }
        // The remainder is used only for hashing; the forwarded seed keeps its value.
        ulong remainder = seed % (ulong)(long)tvelid.vlqgvg(432);
        int innerState = tvelid.vlqgvg(30);
        while (true)
        {
            innerState ^= tvelid.vlqgvg(27);
            switch (innerState)
            {
            case 92:
                innerState = 6;
                break;
            case 93:
                // Hash codes of strings are randomized per process on .NET Core and later, so this
                // value can change between runs.
                hash = remainder.ToString(tvelic.vlqgvd(27)).GetHashCode();
                innerState = 4;
                break;
            case 94:
                // While hash is 0 its text is "0", so the length checked is 1 plus the suffix
                // length.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + tvelic.vlqgvd(5))) >= tvelid.vlqgvg(6))
                {
                    tvekyt.oewkst(seed, text, context);
                    return;
                }
                innerState = tvelid.vlqgvg(8);
                break;
            case 95:
                return;
            default:
                innerState = tvelid.vlqgvg(30);
                break;
            }
        }
    }
}
