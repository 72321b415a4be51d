/*
 * Takes a seed, a string and a context and either passes them to tvekyl.rdtems or returns,
 * deciding through two XOR-driven switch loops. The seed is first cut by a modulus. The first loop
 * then compares it against a bound and a remainder test, and may flag an extra XOR. The second
 * loop hashes the formatted remainder and checks a string length before forwarding. Neither the
 * string nor the context is read here.
 */
using System;

namespace AlleNo.Extensions;

internal static class tvekyk
{
    internal static void vmbano(ulong seed, string text, tvelgg context)
    {
        int hash = default;
        // A zero looked-up modulus would throw here, before either loop runs.
        seed %= (ulong)(long)tvelid.vlqgvg(392);
        bool mix = false;
        bool ready = false;
        int state = IronXL.WorkSheet.odpxkg(57);
        while (!ready)
        {
            // The case labels are matched against the state after this XOR, not against the
            // literal values the cases assign.
            state ^= tvelid.vlqgvg(27);
            switch (state)
            {
            case -87:
                if (seed >= (ulong)(long)tvelid.vlqgvg(393))
                {
                    // The early forward passes the reduced seed before any extra XOR is applied.
                    tvekyl.rdtems(seed, text, context);
                    return;
                }
                state = -15;
                break;
            case -86:
                state = -16;
                break;
            case -85:
                if (seed % (ulong)(long)tvelid.vlqgvg(394) >= (ulong)(long)tvelid.vlqgvg(39))
                {
                    ready = true;
                    break;
                }
                state = tvekvf.hhxiko(61);
                break;
            case -84:
                mix = true;
                ready = true;
                break;
            // Unknown states reset to the start value, so the loop keeps cycling until a case sets
            // ready or returns.
            default:
                state = IronXL.WorkSheet.odpxkg(57);
                break;
            }
        }
        // Casting a negative int to ulong sign-extends it. For example, -2 becomes
        // 18446744073709551614, which sets the high bits of the seed.
        if (mix)
        {
            seed ^= (ulong)tvelid.vlqgvg(395);
        }
        // The remainder feeds only the hash below; the seed itself is what is forwarded.
        ulong remainder = seed % (ulong)(long)tvelid.vlqgvg(396);
        int innerState = IronXL.WorkSheet.odpxkg(49);
        while (true)
        {
            innerState ^= tvelid.vlqgvg(22);
            switch (innerState)
            {
            case -93:
                // The format string comes from a lookup, so the hashed text depends on that format
                // as well as the number.
                hash = remainder.ToString(tvelic.vlqgvd(390)).GetHashCode();
                innerState = tvekvf.hhxiko(69);
                break;
            case -92:
                innerState = -4;
                break;
            case -91:
                // Count over ToArray equals the string length. With hash at its default of 0 this
                // is 1 plus the appended text's length.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + tvelic.vlqgvd(384))) >= tvelid.vlqgvg(6))
                {
                    tvekyl.rdtems(seed, text, context);
                    return;
                }
                innerState = -2;
                break;
            case -90:
                return;
            default:
                innerState = IronXL.WorkSheet.odpxkg(49);
                break;
            }
        }
    }
}
