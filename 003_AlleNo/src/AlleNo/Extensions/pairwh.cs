/*
 * Second stage of the pairwg path. It reduces the seed by a different modulus, chooses a route in
 * a masked switch loop, and then either forwards to pairwi.gqcesg or returns. Route 3 forwards
 * straight away. Route 1 XORs the seed first. Route 2 skips the XOR, and both continue to a second
 * loop. That loop formats a remainder, hashes the text and forwards when the hash text plus a
 * suffix reaches a length threshold. The method produces no value, so only the forwarding matters
 * to callers.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;


namespace AlleNo.Extensions
{
    internal static class pairwh
    {
        internal static void gpbfsz(ulong seed, string key, paisdp context)
        {
            // Stays 0 until case 83 runs, and case 84 tests the length of whatever value hash
            // holds then.
            var hash = 0;
            seed %= (ulong)paisfm.wxhjtb(469);

            var state = paisfm.wxhjtb(51);
            var route = 0;
            while (route == 0)
            {
                // The XOR mask is applied before matching, and unmatched results restart from the
                // initial value, so the loop exits only after a route has been set.
                state ^= paisfm.wxhjtb(40);
                switch (state)
                {
                    case 80:
                        if (seed % (ulong)paisfm.wxhjtb(471) >= (ulong)paisfm.wxhjtb(42))
                        {
                            route = 2;
                            break;
                        }
                        state = 13;
                        break;
                    case 81:
                        if (seed >= (ulong)paisfm.wxhjtb(470))
                        {
                            route = 3;
                            break;
                        }
                        state = 14;
                        break;
                    case 82:
                        state = paisfm.wxhjtb(52);
                        break;
                    case 83:
                        route = 1;
                        break;
                    default:
                        state = paisfm.wxhjtb(51);
                        break;
                }
            }

            if (route == 3)
            {
                pairwi.gqcesg(seed, key, context);
                return;
            }
            if (route == 1)
            {
                seed ^= (ulong)paisfm.wxhjtb(472);
            }

            // A zero divisor here would throw DivideByZeroException out of the method, since
            // nothing in it catches exceptions.
            var remainder = seed % (ulong)paisfm.wxhjtb(473);
            var step = paisfm.wxhjtb(0);
            for (; ; )
            {
                step ^= paisfm.wxhjtb(1083);
                switch (step)
                {
                    case 82:
                        step = 1;
                        continue;
                    case 83:
                        // The randomized per-process string hash means the number, and so its
                        // digit count, can vary between runs for the same remainder.
                        hash = remainder.ToString(paisfl.wxhjsy(19046)).GetHashCode();
                        step = 7;
                        continue;
                    case 84:
                        // For example, hash -5 gives "-5", which is 2 characters, plus the suffix
                        // length. Only a total at or above the threshold forwards.
                        if ((hash.ToString() + paisfl.wxhjsy(19048)).ToArray().Count() >= paisfm.wxhjtb(6))
                        {
                            pairwi.gqcesg(seed, key, context);
                            return;
                        }
                        step = paisfm.wxhjtb(4);
                        continue;
                    case 85:
                        return;
                }
                // Steps outside 82 to 85 reset to the start value, so the loop runs until a
                // forward or the return in case 85.
                step = paisfm.wxhjtb(0);
            }
        }
    }
}
