/*
 * Reduces the seed, then runs a state loop that chooses how to treat the second phase: skip it,
 * enter it as is, or enter it with a scrambled seed. The second phase hashes a remainder of the
 * seed and either returns early or falls through. Reaching the end passes seed, text and context
 * to vnhutg.vysaxt. text and context are never read here.
 */
using System;
using System.Data.Common;
using System.Net.Http;
using System.CodeDom;
using System.Collections.Concurrent;
using System.Linq;
using System.ComponentModel.Design;
using Microsoft.Extensions.Configuration;
namespace AlleNo.Extensions
{
    internal static class vnhutf
    {
        internal static void vpkhdx(ulong seed, string text, vnhvbw context)
        {
            int hash = default(int);
            // Keeps seed below the divisor from vnhvdv.yspvfk(368); with a divisor of 7, a seed of
            // 20 becomes 6, and a zero divisor would throw DivideByZeroException.
            seed %= (ulong)vnhvdv.yspvfk(368);
            int state = vnhvax.pqbjke(144);
            bool handOver = false;
            bool scramble = false;
            bool routed = false;
            while (!routed)
            {
                // The mask is applied before matching, so a literal assigned in a case (such as -3
                // below) is not itself the next label; the next label is that literal XOR the
                // mask.
                state ^= vnhvdv.yspvfk(856);
                switch (state)
                {
                case -145:
                    state = -3;
                    break;
                case -144:
                    // A seed at or above this bound sets handOver, which skips the hashing phase
                    // entirely and goes straight to the call at the end.
                    if (seed >= (ulong)vnhvdv.yspvfk(369))
                    {
                        handOver = true;
                        routed = true;
                    }
                    else
                    {
                        state = -29;
                    }
                    break;
                case -143:
                    if (seed % (ulong)vnhvdv.yspvfk(370) >= (ulong)vnhvdv.yspvfk(6))
                    {
                        routed = true;
                    }
                    else
                    {
                        state = vnhvax.pqbjke(138);
                    }
                    break;
                case -142:
                    scramble = true;
                    routed = true;
                    break;
                default:
                    state = vnhvax.pqbjke(144);
                    break;
                }
            }
            if (!handOver)
            {
                if (scramble)
                {
                    seed ^= (ulong)vnhvdv.yspvfk(371);
                }
                ulong remainder = seed % (ulong)vnhvdv.yspvfk(372);
                int step = vnhvdv.yspvfk(5);
                while (!handOver)
                {
                    step ^= vnhvdv.yspvfk(856);
                    switch (step)
                    {
                    case 142:
                        if ((hash.ToString() + vnhvdu.yspvfh(6188)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            handOver = true;
                        }
                        else
                        {
                            step = 3;
                        }
                        break;
                    case 143:
                        step = vnhvdv.yspvfk(483);
                        break;
                    case 144:
                        hash = remainder.ToString(vnhvdu.yspvfh(6181)).GetHashCode();
                        step = 28;
                        break;
                    case 145:
                        return;
                    default:
                        step = vnhvdv.yspvfk(5);
                        break;
                    }
                }
            }
            vnhutg.vysaxt(seed, text, context);
        }
    }
}
