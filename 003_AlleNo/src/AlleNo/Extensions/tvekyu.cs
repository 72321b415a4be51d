/*
 * Takes a seed, a string and a context and either passes them to tvekyv.hdldfz or returns, guided
 * by two switch loops whose state is XORed before each switch. The first loop reduces the seed,
 * can forward it when it meets a bound, and can flag an extra XOR. The second loop hashes the
 * formatted remainder and forwards when text derived from that hash is long enough.
 */
using System;

namespace AlleNo.Extensions;

internal static class tvekyu
{
    internal static void bpvsuu(ulong seed, string text, tvelgg context)
    {
        int hash = default;
        // After this step the seed is smaller than the modulus, which limits which comparisons
        // below can pass.
        seed %= (ulong)(long)tvelid.vlqgvg(438);
        bool mix = false;
        bool ready = false;
        int state = IronXL.RangeAddress.kusdaz(83);
        while (!ready)
        {
            // A constant key is applied each pass, so the assigned values act as encoded pointers
            // to the next case.
            state ^= tvelid.vlqgvg(512);
            switch (state)
            {
            case -93:
                if (seed >= (ulong)(long)tvelid.vlqgvg(439))
                {
                    tvekyv.hdldfz(seed, text, context);
                    return;
                }
                state = tvekvf.hhxiko(63);
                break;
            case -92:
                if (seed % (ulong)(long)tvelid.vlqgvg(440) >= (ulong)(long)tvelid.vlqgvg(30))
                {
                    // This break exits the switch; the loop then ends because ready is true.
                    ready = true;
                    break;
                }
                state = -16;
                break;
            case -91:
                state = -13;
                break;
            case -90:
                mix = true;
                ready = true;
                break;
            // An unmatched state restarts from the initial value.
            default:
                state = IronXL.RangeAddress.kusdaz(83);
                break;
            }
        }
        // A negative int key sign-extends when cast; for example, -1 becomes 18446744073709551615.
        if (mix)
        {
            seed ^= (ulong)tvelid.vlqgvg(441);
        }
        // The remainder feeds only the hash, not the forwarded seed.
        ulong remainder = seed % (ulong)(long)tvelid.vlqgvg(168);
        int innerState = tvelid.vlqgvg(40);
        while (true)
        {
            innerState ^= tvelid.vlqgvg(37);
            switch (innerState)
            {
            case 86:
                innerState = 8;
                break;
            case 87:
                // The looked-up format decides how the remainder is written before it is hashed.
                hash = remainder.ToString(tvelic.vlqgvd(220)).GetHashCode();
                innerState = 6;
                break;
            case 88:
                // With hash still at 0, the text is "0" plus the suffix, so its length is 1 more
                // than the suffix's.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + tvelic.vlqgvd(222))) >= tvelid.vlqgvg(6))
                {
                    tvekyv.hdldfz(seed, text, context);
                    return;
                }
                innerState = tvelid.vlqgvg(30);
                break;
            case 89:
                return;
            default:
                innerState = tvelid.vlqgvg(40);
                break;
            }
        }
    }
}
