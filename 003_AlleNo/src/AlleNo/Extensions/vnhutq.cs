/*
 * Puts seed through this link's own constants, starting with a modulus. A switch loop then routes
 * it to one of three entries into hashing: skip, plain or scrambled. A second loop alternates
 * between hashing a remainder and testing text length. Reaching the end calls vnhutr.xnvemb, while
 * the return case stops the chain here.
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
    internal static class vnhutq
    {
        internal static void cahceb(ulong seed, string text, vnhvbw context)
        {
            int hash = default(int);
            // As seed is ulong, the reduced value lies from 0 up to one less than the divisor;
            // with 8, a seed of 19 becomes 3.
            seed %= (ulong)vnhvdv.yspvfk(419);
            int state = vnhvax.pqbjke(142);
            bool handOver = false;
            bool scramble = false;
            bool routed = false;
            // The loop cannot end except through routed; an unmatched switch value puts state back
            // to vnhvax.pqbjke(142), and XOR-ing that again reproduces the first compared value.
            while (!routed)
            {
                state ^= vnhvdv.yspvfk(1100);
                switch (state)
                {
                case -148:
                    if (seed >= (ulong)vnhvdv.yspvfk(420))
                    {
                        handOver = true;
                        routed = true;
                    }
                    else
                    {
                        state = -29;
                    }
                    break;
                case -147:
                    state = vnhvax.pqbjke(138);
                    break;
                case -146:
                    // Reaching the routing bound on the remainder enters hashing without
                    // scrambling; otherwise state becomes -30 for the next XOR.
                    if (seed % (ulong)vnhvdv.yspvfk(421) >= (ulong)vnhvdv.yspvfk(6))
                    {
                        routed = true;
                    }
                    else
                    {
                        state = -30;
                    }
                    break;
                case -145:
                    scramble = true;
                    routed = true;
                    break;
                default:
                    state = vnhvax.pqbjke(142);
                    break;
                }
            }
            if (!handOver)
            {
                if (scramble)
                {
                    seed ^= (ulong)vnhvdv.yspvfk(422);
                }
                ulong remainder = seed % (ulong)vnhvdv.yspvfk(423);
                int step = vnhvdv.yspvfk(658);
                while (!handOver)
                {
                    step ^= vnhvdv.yspvfk(1097);
                    switch (step)
                    {
                    case 141:
                        // hash.ToString() ranges from "0" (one character) to "-2147483648"
                        // (eleven), so whether the bound is met depends on both hash and suffix
                        // length.
                        if ((hash.ToString() + vnhvdu.yspvfh(7125)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            handOver = true;
                        }
                        else
                        {
                            step = vnhvdv.yspvfk(1);
                        }
                        break;
                    case 142:
                        hash = remainder.ToString(vnhvdu.yspvfh(6190)).GetHashCode();
                        step = 28;
                        break;
                    case 143:
                        step = 30;
                        break;
                    case 144:
                        return;
                    default:
                        step = vnhvdv.yspvfk(658);
                        break;
                    }
                }
            }
            vnhutr.xnvemb(seed, text, context);
        }
    }
}
