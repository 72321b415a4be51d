/*
 * Takes a seed, key and context and decides whether to pass them on to pairwh.gpbfsz or to return
 * without doing so. A first switch loop picks a route from comparisons on the reduced seed. Route
 * 3 forwards at once. Route 1 XORs the seed before moving on, and route 2 moves on unchanged. A
 * second loop hashes a formatted remainder and forwards only if the hash text plus a suffix is
 * long enough. Nothing is returned, so the method's only effect is whether the next method runs.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;


namespace AlleNo.Extensions
{
    internal static class pairwg
    {
        internal static void kxqoml(ulong seed, string key, paisdp context)
        {
            // hash stays 0 until step 93 has run, and the length test in step 92 reads whatever
            // value it holds at that moment.
            var hash = 0;
            seed %= (ulong)paisfm.wxhjtb(465);

            // Each pass XORs state with a mask before the switch, so the case labels match the
            // masked value. Any unmatched value resets state to its start, and the loop ends only
            // once route is 1, 2 or 3.
            var state = paisde.xoxrby(30);
            var route = 0;
            while (route == 0)
            {
                state ^= paisfm.wxhjtb(515);
                switch (state)
                {
                    case -92:
                        state = -14;
                        break;
                    case -91:
                        if (seed % (ulong)paisfm.wxhjtb(467) >= (ulong)paisfm.wxhjtb(6))
                        {
                            route = 2;
                            break;
                        }
                        state = -15;
                        break;
                    case -90:
                        if (seed >= (ulong)paisfm.wxhjtb(466))
                        {
                            route = 3;
                            break;
                        }
                        state = -13;
                        break;
                    case -89:
                        route = 1;
                        break;
                    default:
                        state = paisde.xoxrby(30);
                        break;
                }
            }

            if (route == 3)
            {
                pairwh.gpbfsz(seed, key, context);
                return;
            }
            if (route == 1)
            {
                seed ^= (ulong)paisfm.wxhjtb(468);
            }

            // The remainder is taken after any route 1 XOR, so routes 1 and 2 can hash different
            // numbers for the same incoming seed.
            var remainder = seed % (ulong)paisfm.wxhjtb(389);
            var step = paisfm.wxhjtb(53);
            for (; ; )
            {
                step ^= paisfm.wxhjtb(1083);
                switch (step)
                {
                    case 92:
                        // hash.ToString() has 1 to 11 characters ("0" up to "-2147483648"). The
                        // total compared here is that length plus the suffix length.
                        if ((hash.ToString() + paisfl.wxhjsy(19016)).ToArray().Count() >= paisfm.wxhjtb(6))
                        {
                            pairwh.gpbfsz(seed, key, context);
                            return;
                        }
                        step = 12;
                        continue;
                    case 93:
                        // On .NET Core, string.GetHashCode is randomized per process, so this hash
                        // and the length of its text can change between runs.
                        hash = remainder.ToString(paisfl.wxhjsy(19023)).GetHashCode();
                        step = paisfm.wxhjtb(51);
                        continue;
                    case 94:
                        step = 13;
                        continue;
                    case 95:
                        return;
                }
                // Unlisted step values go back to the start value, so the loop cycles until case
                // 92 forwards or case 95 returns.
                step = paisfm.wxhjtb(53);
            }
        }
    }
}
