/*
 * Reduces seed, then routes it through a first loop that may skip hashing or mark it for
 * scrambling. A second loop formats and hashes a remainder and tests the length of the resulting
 * text. The test passing or the hashing being skipped both end in a call to vnhutt.gifegy with
 * seed, text and context.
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
    internal static class vnhuts
    {
        internal static void cxpjky(ulong seed, string text, vnhvbw context)
        {
            int hash = default(int);
            // A divisor of 9 would turn a seed of 25 into 7; a zero divisor would throw
            // DivideByZeroException.
            seed %= (ulong)vnhvdv.yspvfk(428);
            int state = RefSafetyRulesAttribute.nsgmlu(109);
            bool handOver = false;
            bool scramble = false;
            bool routed = false;
            while (!routed)
            {
                state ^= vnhvdv.yspvfk(856);
                switch (state)
                {
                case -138:
                    // Meeting this bound sets both handOver and routed, so the scramble and
                    // remainder steps below are skipped as well.
                    if (seed >= (ulong)vnhvdv.yspvfk(429))
                    {
                        handOver = true;
                        routed = true;
                    }
                    else
                    {
                        state = -27;
                    }
                    break;
                case -137:
                    if (seed % (ulong)vnhvdv.yspvfk(430) >= (ulong)vnhvdv.yspvfk(7))
                    {
                        routed = true;
                    }
                    else
                    {
                        state = -21;
                    }
                    break;
                case -136:
                    // -22 is not a label; the next pass XORs it with the mask from
                    // vnhvdv.yspvfk(856) to find the following case.
                    state = -22;
                    break;
                case -135:
                    scramble = true;
                    routed = true;
                    break;
                default:
                    state = RefSafetyRulesAttribute.nsgmlu(109);
                    break;
                }
            }
            if (!handOver)
            {
                if (scramble)
                {
                    // The XOR is applied once, after routing, and its result is both hashed
                    // (through remainder) and forwarded.
                    seed ^= (ulong)vnhvdv.yspvfk(431);
                }
                ulong remainder = seed % (ulong)vnhvdv.yspvfk(432);
                int step = vnhvdv.yspvfk(501);
                while (!handOver)
                {
                    step ^= vnhvdv.yspvfk(101);
                    switch (step)
                    {
                    case 148:
                        step = 26;
                        break;
                    case 149:
                        hash = remainder.ToString(vnhvdu.yspvfh(6192)).GetHashCode();
                        step = 24;
                        break;
                    case 150:
                        // Reads hash as it stands, so order matters: before the hashing case runs
                        // it is 0.
                        if ((hash.ToString() + vnhvdu.yspvfh(6158)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            handOver = true;
                        }
                        else
                        {
                            step = vnhvdv.yspvfk(1035);
                        }
                        break;
                    case 151:
                        return;
                    default:
                        step = vnhvdv.yspvfk(501);
                        break;
                    }
                }
            }
            vnhutt.gifegy(seed, text, context);
        }
    }
}
