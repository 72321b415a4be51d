/*
 * One link of a chain: a modulus narrows the seed, and a first switch loop, stepped by XOR,
 * classifies it. The seed may then be XOR-scrambled before a second loop hashes a remainder and
 * decides between returning and continuing. Continuing calls vnhuth.ofgjqm with the current seed,
 * so any scrambling done here is seen downstream. text and context pass through unchanged.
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
    internal static class vnhutg
    {
        internal static void vysaxt(ulong seed, string text, vnhvbw context)
        {
            int hash = default(int);
            seed %= (ulong)vnhvdv.yspvfk(373);
            int state = vnhvab.lptpwz(124);
            bool handOver = false;
            bool scramble = false;
            bool routed = false;
            // Only a case that sets routed ends this loop. The default case reassigns the starting
            // value from vnhvab.lptpwz(124), so the next XOR yields the first switch value again
            // and the walk restarts.
            while (!routed)
            {
                state ^= vnhvdv.yspvfk(1101);
                switch (state)
                {
                case -147:
                    if (seed >= (ulong)vnhvdv.yspvfk(28))
                    {
                        handOver = true;
                        routed = true;
                    }
                    else
                    {
                        state = -3;
                    }
                    break;
                case -146:
                    // When this remainder test passes, routed is set with neither flag changed, so
                    // the second phase runs on the unscrambled seed.
                    if (seed % (ulong)vnhvdv.yspvfk(374) >= (ulong)vnhvdv.yspvfk(53))
                    {
                        routed = true;
                    }
                    else
                    {
                        state = -29;
                    }
                    break;
                case -145:
                    state = RefSafetyRulesAttribute.nsgmlu(111);
                    break;
                case -144:
                    scramble = true;
                    routed = true;
                    break;
                default:
                    state = vnhvab.lptpwz(124);
                    break;
                }
            }
            if (!handOver)
            {
                if (scramble)
                {
                    seed ^= (ulong)vnhvdv.yspvfk(375);
                }
                ulong remainder = seed % (ulong)vnhvdv.yspvfk(376);
                int step = vnhvab.lptpwz(124);
                while (!handOver)
                {
                    step ^= vnhvdv.yspvfk(1097);
                    switch (step)
                    {
                    case -147:
                        if ((hash.ToString() + vnhvdu.yspvfh(6201)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            handOver = true;
                        }
                        else
                        {
                            step = -31;
                        }
                        break;
                    case -146:
                        step = -1;
                        break;
                    case -145:
                        // remainder is only used as text formatted with a string from
                        // vnhvdu.yspvfh. string.GetHashCode in .NET is not guaranteed stable
                        // across processes, so the later length test can differ from run to run.
                        hash = remainder.ToString(vnhvdu.yspvfh(6194)).GetHashCode();
                        step = RefSafetyRulesAttribute.nsgmlu(111);
                        break;
                    case -144:
                        return;
                    default:
                        step = vnhvab.lptpwz(124);
                        break;
                    }
                }
            }
            vnhuth.ofgjqm(seed, text, context);
        }
    }
}
