/*
 * Passes its seed, string and context to tvekyn.nxqibw or returns, following two loops that XOR a
 * state value with a fixed key before each switch. The seed is first reduced by a modulus. The
 * first loop compares it to a bound and a remainder threshold, and can mark it for an XOR. The
 * second loop hashes the remainder's formatted text and compares a derived string length with a
 * threshold.
 */
using System;

namespace AlleNo.Extensions;

internal static class tvekym
{
    internal static void bibmrp(ulong seed, string text, tvelgg context)
    {
        int hash = default;
        // A negative looked-up modulus becomes a huge ulong through the long cast, and a zero one
        // throws DivideByZeroException.
        seed %= (ulong)(long)tvelid.vlqgvg(401);
        bool mix = false;
        bool ready = false;
        int state = IronXL.WorkSheet.odpxkg(56);
        while (!ready)
        {
            // Labels are compared after the XOR, so the values assigned below act as encoded next
            // states.
            state ^= tvelid.vlqgvg(37);
            switch (state)
            {
            case -92:
                // Forwarding from here sends the seed as reduced by the modulus, without the later
                // XOR.
                if (seed >= (ulong)(long)tvelid.vlqgvg(402))
                {
                    tvekyn.nxqibw(seed, text, context);
                    return;
                }
                state = -5;
                break;
            case -91:
                if (seed % (ulong)(long)tvelid.vlqgvg(394) >= (ulong)(long)tvelid.vlqgvg(5))
                {
                    // The break exits only the switch; the while condition then ends the loop.
                    ready = true;
                    break;
                }
                state = -7;
                break;
            case -90:
                state = tvekvf.hhxiko(60);
                break;
            case -89:
                mix = true;
                ready = true;
                break;
            // A state outside the four labels restarts from the start value.
            default:
                state = IronXL.WorkSheet.odpxkg(56);
                break;
            }
        }
        // The cast sign-extends a negative int, so -1 XORs every bit of the seed.
        if (mix)
        {
            seed ^= (ulong)tvelid.vlqgvg(403);
        }
        ulong remainder = seed % (ulong)(long)tvelid.vlqgvg(404);
        int innerState = System.Runtime.CompilerServices.NullableContextAttribute.mdywpx(79);
        while (true)
        {
            innerState ^= tvelid.vlqgvg(512);
            switch (innerState)
            {
            case -90:
                // The label order puts this check before the hash case, but the order of execution
                // depends on the decoded state. If it runs first, hash is 0 and its text is "0".
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + tvelic.vlqgvd(482))) >= tvelid.vlqgvg(6))
                {
                    tvekyn.nxqibw(seed, text, context);
                    return;
                }
                innerState = -1;
                break;
            case -89:
                // String hashing is randomized per process on .NET Core and later, so this result
                // varies between runs.
                hash = remainder.ToString(tvelic.vlqgvd(491)).GetHashCode();
                innerState = -16;
                break;
            case -88:
                innerState = -2;
                break;
            case -87:
                return;
            default:
                innerState = System.Runtime.CompilerServices.NullableContextAttribute.mdywpx(79);
                break;
            }
        }
    }
}
