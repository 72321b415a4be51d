/*
 * The same seed routine with this link's constants: reduction by a modulus, then a first loop
 * deciding between skipping hashing, plain entry and entry after an XOR scramble. A hashing loop
 * follows and ends by return or by setting handOver. Ending by handOver or by skipping hashing
 * passes seed, text and context to vnhutu.iqgmii.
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
    internal static class vnhutt
    {
        internal static void gifegy(ulong seed, string text, vnhvbw context)
        {
            int hash = default(int);
            // seed was already reduced by the caller; reducing again keeps it below this link's
            // own divisor before the bound and remainder tests.
            seed %= (ulong)vnhvdv.yspvfk(433);
            int state = vnhvdv.yspvfk(5);
            bool handOver = false;
            bool scramble = false;
            bool routed = false;
            while (!routed)
            {
                state ^= vnhvdv.yspvfk(1100);
                switch (state)
                {
                case 143:
                    if (seed >= (ulong)vnhvdv.yspvfk(434))
                    {
                        handOver = true;
                        routed = true;
                    }
                    else
                    {
                        state = vnhvdv.yspvfk(483);
                    }
                    break;
                case 144:
                    // This remainder test only decides routing; it does not change seed. Failing
                    // assigns 31 for the next XOR.
                    if (seed % (ulong)vnhvdv.yspvfk(435) >= (ulong)vnhvdv.yspvfk(19))
                    {
                        routed = true;
                    }
                    else
                    {
                        state = 31;
                    }
                    break;
                case 145:
                    state = 28;
                    break;
                case 146:
                    scramble = true;
                    routed = true;
                    break;
                default:
                    state = vnhvdv.yspvfk(5);
                    break;
                }
            }
            if (!handOver)
            {
                if (scramble)
                {
                    seed ^= (ulong)vnhvdv.yspvfk(436);
                }
                ulong remainder = seed % (ulong)vnhvdv.yspvfk(437);
                // The second loop starts from RefSafetyRulesAttribute.nsgmlu(112) and its own mask
                // vnhvdv.yspvfk(1101), independent of the first loop's state.
                int step = RefSafetyRulesAttribute.nsgmlu(112);
                while (!handOver)
                {
                    step ^= vnhvdv.yspvfk(1101);
                    switch (step)
                    {
                    case -140:
                        // Formats remainder with a string from vnhvdu.yspvfh before hashing; the
                        // resulting int only matters through the length of its text.
                        hash = remainder.ToString(vnhvdu.yspvfh(6174)).GetHashCode();
                        step = -26;
                        break;
                    case -139:
                        if ((hash.ToString() + vnhvdu.yspvfh(6172)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            handOver = true;
                        }
                        else
                        {
                            step = -28;
                        }
                        break;
                    case -138:
                        step = -27;
                        break;
                    case -137:
                        // Ends the call; vnhutu.iqgmii is not reached.
                        return;
                    default:
                        step = RefSafetyRulesAttribute.nsgmlu(112);
                        break;
                    }
                }
            }
            vnhutu.iqgmii(seed, text, context);
        }
    }
}
