/*
 * Runs one step of the seed chain. seed is reduced, then routed through a first loop that ends in
 * one of three outcomes: skip hashing, hash plainly, or hash after scrambling. A second loop
 * alternates hashing and a length test until handOver is set or a return case is reached. The
 * surviving seed goes on to vnhutk.snuqxl.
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
    internal static class vnhutj
    {
        internal static void yxfghz(ulong seed, string text, vnhvbw context)
        {
            int hash = default(int);
            // The divisor from vnhvdv.yspvfk(387) bounds seed: with 10, a seed of 47 becomes 7.
            // Because seed is ulong, the result is never negative.
            seed %= (ulong)vnhvdv.yspvfk(387);
            int state = vnhvdv.yspvfk(658);
            bool handOver = false;
            bool scramble = false;
            bool routed = false;
            while (!routed)
            {
                state ^= vnhvdv.yspvfk(1098);
                switch (state)
                {
                case 148:
                    // Seeds at or above the bound bypass the hashing loop; below it, state takes
                    // 30, which the next XOR turns into another label.
                    if (seed >= (ulong)vnhvdv.yspvfk(388))
                    {
                        handOver = true;
                        routed = true;
                    }
                    else
                    {
                        state = 30;
                    }
                    break;
                case 149:
                    if (seed % (ulong)vnhvdv.yspvfk(389) >= (ulong)vnhvdv.yspvfk(6))
                    {
                        routed = true;
                    }
                    else
                    {
                        state = 28;
                    }
                    break;
                case 150:
                    state = 29;
                    break;
                case 151:
                    scramble = true;
                    routed = true;
                    break;
                default:
                    state = vnhvdv.yspvfk(658);
                    break;
                }
            }
            if (!handOver)
            {
                if (scramble)
                {
                    seed ^= (ulong)vnhvdv.yspvfk(390);
                }
                ulong remainder = seed % (ulong)vnhvdv.yspvfk(391);
                int step = vnhvdv.yspvfk(7);
                while (!handOver)
                {
                    step ^= vnhvdv.yspvfk(1098);
                    switch (step)
                    {
                    case 143:
                        // Until this case runs, hash keeps its initial 0, so a length test reached
                        // first measures "0" plus the suffix.
                        hash = remainder.ToString(vnhvdu.yspvfh(6243)).GetHashCode();
                        step = vnhvdv.yspvfk(501);
                        break;
                    case 144:
                        if ((hash.ToString() + vnhvdu.yspvfh(6241)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            handOver = true;
                        }
                        else
                        {
                            step = 25;
                        }
                        break;
                    case 145:
                        step = 26;
                        break;
                    case 146:
                        // This exit skips vnhutk.snuqxl entirely, so seed, text and context stop
                        // here.
                        return;
                    default:
                        step = vnhvdv.yspvfk(7);
                        break;
                    }
                }
            }
            vnhutk.snuqxl(seed, text, context);
        }
    }
}
