/*
 * Continues the seed chain with the same routine as its neighbours: reduce seed, classify it in a
 * first loop, and optionally XOR it with a constant. A second loop then hashes a remainder and
 * either returns or sets handOver. Whatever seed value reaches the end, scrambled or not, is
 * handed to vnhuto.elqnnq with text and context unchanged.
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
    internal static class vnhutn
    {
        internal static void bsrrck(ulong seed, string text, vnhvbw context)
        {
            int hash = default(int);
            // seed is reduced even though the caller already reduced it; with a divisor of 12, 30
            // becomes 6, while 6 would stay 6.
            seed %= (ulong)vnhvdv.yspvfk(406);
            int state = vnhvdv.yspvfk(1035);
            bool handOver = false;
            bool scramble = false;
            bool routed = false;
            while (!routed)
            {
                state ^= vnhvdv.yspvfk(1101);
                switch (state)
                {
                case 138:
                    if (seed >= (ulong)vnhvdv.yspvfk(407))
                    {
                        handOver = true;
                        routed = true;
                    }
                    else
                    {
                        state = 31;
                    }
                    break;
                case 139:
                    state = 24;
                    break;
                case 140:
                    // Passing the remainder test leaves scramble false, so the hashing phase works
                    // on the reduced seed as is; failing it moves state to the value from
                    // vnhvdv.yspvfk(489).
                    if (seed % (ulong)vnhvdv.yspvfk(399) >= (ulong)vnhvdv.yspvfk(5))
                    {
                        routed = true;
                    }
                    else
                    {
                        state = vnhvdv.yspvfk(489);
                    }
                    break;
                case 141:
                    scramble = true;
                    routed = true;
                    break;
                default:
                    state = vnhvdv.yspvfk(1035);
                    break;
                }
            }
            if (!handOver)
            {
                if (scramble)
                {
                    seed ^= (ulong)vnhvdv.yspvfk(408);
                }
                ulong remainder = seed % (ulong)vnhvdv.yspvfk(409);
                int step = RefSafetyRulesAttribute.nsgmlu(116);
                while (!handOver)
                {
                    // The second loop uses its own mask, vnhvdv.yspvfk(484), so its case labels
                    // are reached through different XOR results from the first loop's.
                    step ^= vnhvdv.yspvfk(484);
                    switch (step)
                    {
                    case -141:
                        // Measures the characters of the hash text joined to a suffix; a hash of
                        // 123 contributes three.
                        if ((hash.ToString() + vnhvdu.yspvfh(6328)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            handOver = true;
                        }
                        else
                        {
                            step = -26;
                        }
                        break;
                    case -140:
                        step = RefSafetyRulesAttribute.nsgmlu(109);
                        break;
                    case -139:
                        hash = remainder.ToString(vnhvdu.yspvfh(6321)).GetHashCode();
                        step = -29;
                        break;
                    case -138:
                        return;
                    default:
                        step = RefSafetyRulesAttribute.nsgmlu(116);
                        break;
                    }
                }
            }
            vnhuto.elqnnq(seed, text, context);
        }
    }
}
