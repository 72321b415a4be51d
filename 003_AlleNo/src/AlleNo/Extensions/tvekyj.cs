/*
 * Reduces a seed and, through two state loops, either forwards the seed, string and context to
 * tvekyk.vmbano or returns. The first loop can forward at once when the reduced seed reaches a
 * bound. It can also stop, with or without flagging an extra XOR of the seed. The second loop
 * derives a hash from the seed's remainder and forwards when the text built from it is long
 * enough.
 */
namespace AlleNo.Extensions;

internal static class tvekyj
{
    internal static void cofnjw(ulong seed, string text, tvelgg context)
    {
        int hash = default;
        // The modulus comes through a long cast, so a negative looked-up value becomes a very
        // large ulong and leaves the seed almost unchanged.
        seed %= (ulong)(long)tvelid.vlqgvg(387);
        bool mix = false;
        bool ready = false;
        int state = tvelid.vlqgvg(33);
        while (!ready)
        {
            // The XOR key never changes, so applying it twice restores the original state value.
            state ^= tvelid.vlqgvg(45);
            switch (state)
            {
            case 87:
                if (seed % (ulong)(long)tvelid.vlqgvg(389) >= (ulong)(long)tvelid.vlqgvg(34))
                {
                    // This break leaves only the switch. The while test then sees ready and stops
                    // the loop.
                    ready = true;
                    break;
                }
                state = tvelid.vlqgvg(48);
                break;
            case 88:
                if (seed >= (ulong)(long)tvelid.vlqgvg(388))
                {
                    tvekyk.vmbano(seed, text, context);
                    return;
                }
                state = 2;
                break;
            case 89:
                state = 12;
                break;
            case 90:
                mix = true;
                ready = true;
                break;
            // An unmatched state falls back to the start value rather than leaving the loop.
            default:
                state = tvelid.vlqgvg(33);
                break;
            }
        }
        // The extra XOR happens only after the loop finished through the branch that set both
        // flags.
        if (mix)
        {
            seed ^= (ulong)tvelid.vlqgvg(390);
        }
        ulong remainder = seed % (ulong)(long)tvelid.vlqgvg(391);
        int innerState = tvelid.vlqgvg(7);
        while (true)
        {
            innerState ^= tvelid.vlqgvg(1082);
            switch (innerState)
            {
            case 89:
                hash = remainder.ToString(tvelic.vlqgvd(405)).GetHashCode();
                innerState = 6;
                break;
            case 90:
                innerState = 7;
                break;
            case 91:
                // If this case runs before the hash case, hash.ToString() yields "0", so the
                // length is 1 plus the appended text's length.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + tvelic.vlqgvd(407))) >= tvelid.vlqgvg(6))
                {
                    // The forwarded value is the seed, reduced and possibly XORed, not the
                    // remainder.
                    tvekyk.vmbano(seed, text, context);
                    return;
                }
                innerState = 1;
                break;
            case 92:
                return;
            default:
                innerState = tvelid.vlqgvg(7);
                break;
            }
        }
    }
}
