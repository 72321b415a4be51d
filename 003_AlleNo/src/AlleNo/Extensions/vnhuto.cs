/*
 * Reduces, routes and optionally scrambles the seed, then hashes a remainder of it in a second
 * loop stepped by XOR. The method ends either by returning from that loop or by calling
 * vnhutp.soxxvc. That call receives the seed built here, with text and context exactly as passed
 * in.
 */
using System;
using System.Data.Common;
using System.Net.Http;
using System.CodeDom;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Linq;
using System.ComponentModel.Design;
using Microsoft.Extensions.Configuration;
namespace AlleNo.Extensions
{
    internal static class vnhuto
    {
        internal static void elqnnq(ulong seed, string text, vnhvbw context)
        {
            int hash = default(int);
            seed %= (ulong)vnhvdv.yspvfk(410);
            int state = RefSafetyRulesAttribute.nsgmlu(117);
            bool handOver = false;
            bool scramble = false;
            bool routed = false;
            while (!routed)
            {
                state ^= vnhvdv.yspvfk(484);
                switch (state)
                {
                case -140:
                    // This routing check looks at the remainder of seed, not at seed itself, so
                    // two seeds that differ by a multiple of the divisor take the same branch
                    // here.
                    if (seed % (ulong)vnhvdv.yspvfk(412) >= (ulong)vnhvdv.yspvfk(49))
                    {
                        routed = true;
                    }
                    else
                    {
                        state = -25;
                    }
                    break;
                case -139:
                    state = -27;
                    break;
                case -138:
                    // Seeds at or above the bound set handOver, bypassing the hashing loop and
                    // going directly to vnhutp.soxxvc.
                    if (seed >= (ulong)vnhvdv.yspvfk(411))
                    {
                        handOver = true;
                        routed = true;
                    }
                    else
                    {
                        state = -28;
                    }
                    break;
                case -137:
                    scramble = true;
                    routed = true;
                    break;
                default:
                    state = RefSafetyRulesAttribute.nsgmlu(117);
                    break;
                }
            }
            if (!handOver)
            {
                if (scramble)
                {
                    seed ^= (ulong)vnhvdv.yspvfk(413);
                }
                // The remainder divisor comes from vnhvdv.yspvfk(102); with a divisor of 5 and a
                // seed of 13 the remainder is 3, which is then formatted and hashed.
                ulong remainder = seed % (ulong)vnhvdv.yspvfk(102);
                int step = vnhvax.pqbjke(142);
                while (!handOver)
                {
                    step ^= vnhvdv.yspvfk(1097);
                    switch (step)
                    {
                    case -146:
                        // hash is still 0 if this case precedes the hashing case, so the test then
                        // measures "0" plus the suffix; success sets handOver and ends the loop.
                        if ((hash.ToString() + vnhvdu.yspvfh(6278)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            handOver = true;
                        }
                        else
                        {
                            step = -32;
                        }
                        break;
                    case -145:
                        step = -2;
                        break;
                    case -144:
                        hash = remainder.ToString(vnhvdu.yspvfh(6303)).GetHashCode();
                        step = vnhvam.oniyub(91);
                        break;
                    case -143:
                        return;
                    default:
                        step = vnhvax.pqbjke(142);
                        break;
                    }
                }
            }
            vnhutp.soxxvc(seed, text, context);
        }
    }
}
