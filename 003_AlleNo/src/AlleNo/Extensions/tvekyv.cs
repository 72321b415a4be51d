/*
 * Chooses between calling tvekyw.cdcoom with the seed, string and context and simply returning,
 * using two loops that XOR a state with a fixed key and switch on it. The seed is reduced first,
 * and the first loop can forward at once or end with or without marking an extra XOR. The second
 * loop formats and hashes the remainder, then compares a derived text length with a threshold.
 */
using System;

namespace AlleNo.Extensions;

internal static class tvekyv
{
    internal static void hdldfz(ulong seed, string text, tvelgg context)
    {
        int hash = default;
        // A zero modulus throws DivideByZeroException; a negative one becomes a large ulong
        // through the long cast.
        seed %= (ulong)(long)tvelid.vlqgvg(442);
        bool mix = false;
        bool ready = false;
        int state = tvekvf.hhxiko(61);
        while (!ready)
        {
            // Labels are matched after the XOR, so each assignment below names the next case only
            // after decoding.
            state ^= tvelid.vlqgvg(27);
            switch (state)
            {
            case -86:
                if (seed % (ulong)(long)tvelid.vlqgvg(444) >= (ulong)(long)tvelid.vlqgvg(39))
                {
                    ready = true;
                    break;
                }
                state = -9;
                break;
            case -85:
                state = -15;
                break;
            case -84:
                if (seed >= (ulong)(long)tvelid.vlqgvg(443))
                {
                    // The immediate forward passes the reduced seed without the later XOR.
                    tvekyw.cdcoom(seed, text, context);
                    return;
                }
                state = -16;
                break;
            case -83:
                mix = true;
                ready = true;
                break;
            // States outside the labels restart from the start value.
            default:
                state = tvekvf.hhxiko(61);
                break;
            }
        }
        // mix is true only after the branch that set both flags, and negative keys flip the seed's
        // high bits.
        if (mix)
        {
            seed ^= (ulong)tvelid.vlqgvg(445);
        }
        // This remainder uses its own modulus and only feeds the hash.
        ulong remainder = seed % (ulong)(long)tvelid.vlqgvg(446);
        int innerState = IronXL.RangeAddress.kusdaz(78);
        while (true)
        {
            innerState ^= tvelid.vlqgvg(45);
            switch (innerState)
            {
            case -94:
                // On .NET Core and later, string hashing is randomized per process, so this value
                // is not stable between runs.
                hash = remainder.ToString(tvelic.vlqgvd(253)).GetHashCode();
                innerState = -15;
                break;
            case -93:
                innerState = -10;
                break;
            case -92:
                // If this runs first, hash is 0, so the count is 1 plus the suffix length.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + tvelic.vlqgvd(255))) >= tvelid.vlqgvg(6))
                {
                    tvekyw.cdcoom(seed, text, context);
                    return;
                }
                innerState = IronXL.RangeAddress.kusdaz(85);
                break;
            case -91:
                return;
            default:
                innerState = IronXL.RangeAddress.kusdaz(78);
                break;
            }
        }
    }
}
