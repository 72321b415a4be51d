/*
 * Takes the seed through the same reduce, classify, optionally scramble and hash sequence as its
 * neighbours, with its own divisors, masks and string entries. The first loop leaves through one
 * of three routing cases, the second through handOver or a return. Leaving through handOver, or
 * skipping hashing, ends in a call to vnhutl.vgapmp with the current seed and the original text
 * and context.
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
    internal static class vnhutk
    {
        internal static void snuqxl(ulong seed, string text, vnhvbw context)
        {
            int hash = default(int);
            seed %= (ulong)vnhvdv.yspvfk(392);
            int state = vnhvdv.yspvfk(489);
            bool handOver = false;
            bool scramble = false;
            bool routed = false;
            // Each pass XORs state with the mask before switching; the default case restores the
            // start value from vnhvdv.yspvfk(489), so any value without a case falls back to the
            // opening comparison.
            while (!routed)
            {
                state ^= vnhvdv.yspvfk(1101);
                switch (state)
                {
                case 139:
                    // Passing this remainder test enters the hashing phase with scramble still
                    // false, so seed reaches remainder unchanged apart from the reduction.
                    if (seed % (ulong)vnhvdv.yspvfk(394) >= (ulong)vnhvdv.yspvfk(49))
                    {
                        routed = true;
                    }
                    else
                    {
                        state = vnhvdv.yspvfk(483);
                    }
                    break;
                case 140:
                    state = 31;
                    break;
                case 141:
                    if (seed >= (ulong)vnhvdv.yspvfk(393))
                    {
                        handOver = true;
                        routed = true;
                    }
                    else
                    {
                        state = 24;
                    }
                    break;
                case 142:
                    scramble = true;
                    routed = true;
                    break;
                default:
                    state = vnhvdv.yspvfk(489);
                    break;
                }
            }
            if (!handOver)
            {
                if (scramble)
                {
                    seed ^= (ulong)vnhvdv.yspvfk(395);
                }
                // remainder is only read as formatted text inside the loop; with a divisor of 4, a
                // seed of 11 gives 3.
                ulong remainder = seed % (ulong)vnhvdv.yspvfk(396);
                int step = vnhvax.pqbjke(142);
                while (!handOver)
                {
                    step ^= vnhvdv.yspvfk(1099);
                    switch (step)
                    {
                    case -147:
                        hash = remainder.ToString(vnhvdu.yspvfh(6223)).GetHashCode();
                        step = -30;
                        break;
                    case -146:
                        if ((hash.ToString() + vnhvdu.yspvfh(6221)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            handOver = true;
                        }
                        else
                        {
                            step = -4;
                        }
                        break;
                    case -145:
                        step = -29;
                        break;
                    case -144:
                        return;
                    default:
                        step = vnhvax.pqbjke(142);
                        break;
                    }
                }
            }
            vnhutl.vgapmp(seed, text, context);
        }
    }
}
