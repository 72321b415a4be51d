/*
 * Reduces a seed and runs two XOR-decoded switch loops that decide whether to call tvekyq.gnemob
 * with the seed, string and context or to return. The first loop can forward at once, or stop with
 * or without flagging an extra XOR of the seed. After that, the remainder under another modulus is
 * formatted and hashed. A length test on text built from the hash can forward the call.
 */
using System;

namespace AlleNo.Extensions;

internal static class tvekyp
{
    internal static void iqmmjh(ulong seed, string text, tvelgg context)
    {
        int hash = default;
        // After this step the seed is below the modulus, which bounds every comparison that
        // follows.
        seed %= (ulong)(long)tvelid.vlqgvg(414);
        bool mix = false;
        bool ready = false;
        int state = tvekvf.hhxiko(62);
        while (!ready)
        {
            // Labels are matched after XOR with a constant key, so the assigned numbers are
            // encoded next states.
            state ^= tvelid.vlqgvg(1082);
            switch (state)
            {
            case -87:
                if (seed >= (ulong)(long)tvelid.vlqgvg(415))
                {
                    tvekyq.gnemob(seed, text, context);
                    return;
                }
                state = -10;
                break;
            case -86:
                state = -9;
                break;
            case -85:
                if (seed % (ulong)(long)tvelid.vlqgvg(416) >= (ulong)(long)tvelid.vlqgvg(6))
                {
                    // The break here leaves only the switch, and the while test ends the loop.
                    ready = true;
                    break;
                }
                state = System.Runtime.CompilerServices.NullableContextAttribute.mdywpx(79);
                break;
            case -84:
                mix = true;
                ready = true;
                break;
            // Unmatched states fall back to the start value.
            default:
                state = tvekvf.hhxiko(62);
                break;
            }
        }
        // A negative key is sign-extended by the cast, so its high bits flip the seed's high bits.
        if (mix)
        {
            seed ^= (ulong)tvelid.vlqgvg(417);
        }
        // The remainder drives only the hash below; the seed forwarded later is not replaced by
        // it.
        ulong remainder = seed % (ulong)(long)tvelid.vlqgvg(418);
        int innerState = tvekvf.hhxiko(58);
        while (true)
        {
            innerState ^= tvelid.vlqgvg(38);
            switch (innerState)
            {
            case -91:
                // The looked-up format controls how the remainder is written before hashing, and
                // on .NET Core and later the hash differs per process.
                hash = remainder.ToString(tvelic.vlqgvd(422)).GetHashCode();
                innerState = -6;
                break;
            case -90:
                // ToArray then Count yields the string length; with hash still 0 this is 1 plus
                // the suffix length.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + tvelic.vlqgvd(416))) >= tvelid.vlqgvg(6))
                {
                    tvekyq.gnemob(seed, text, context);
                    return;
                }
                innerState = -12;
                break;
            case -89:
                innerState = -5;
                break;
            case -88:
                return;
            default:
                innerState = tvekvf.hhxiko(58);
                break;
            }
        }
    }
}
