/*
 * Performs this link of the chain: seed is reduced and a first loop, stepped by XOR, classifies
 * it. Unless that loop chose to bypass hashing, a second loop formats and hashes a remainder of
 * seed and tests the length of the result. A passing test or a bypass both lead to vnhutm.lteeud,
 * while the return case ends the chain here.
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
    internal static class vnhutl
    {
        internal static void vgapmp(ulong seed, string text, vnhvbw context)
        {
            int hash = default(int);
            seed %= (ulong)vnhvdv.yspvfk(397);
            // The start value comes from RefSafetyRulesAttribute.nsgmlu(115) and is XOR-ed with
            // the mask before the first comparison, so the first case taken depends on both
            // values.
            int state = RefSafetyRulesAttribute.nsgmlu(115);
            bool handOver = false;
            bool scramble = false;
            bool routed = false;
            while (!routed)
            {
                state ^= vnhvdv.yspvfk(1097);
                switch (state)
                {
                case -143:
                    state = -32;
                    break;
                case -142:
                    if (seed >= (ulong)vnhvdv.yspvfk(398))
                    {
                        handOver = true;
                        routed = true;
                    }
                    else
                    {
                        state = vnhvax.pqbjke(144);
                    }
                    break;
                case -141:
                    if (seed % (ulong)vnhvdv.yspvfk(399) >= (ulong)vnhvdv.yspvfk(19))
                    {
                        routed = true;
                    }
                    else
                    {
                        state = -27;
                    }
                    break;
                case -140:
                    // Setting scramble makes the code below XOR seed with the value from
                    // vnhvdv.yspvfk(400) before taking the remainder, and the XOR-ed seed is the
                    // one forwarded.
                    scramble = true;
                    routed = true;
                    break;
                default:
                    state = RefSafetyRulesAttribute.nsgmlu(115);
                    break;
                }
            }
            if (!handOver)
            {
                if (scramble)
                {
                    seed ^= (ulong)vnhvdv.yspvfk(400);
                }
                ulong remainder = seed % (ulong)vnhvdv.yspvfk(401);
                int step = RefSafetyRulesAttribute.nsgmlu(115);
                while (!handOver)
                {
                    step ^= vnhvdv.yspvfk(1101);
                    switch (step)
                    {
                    case -146:
                        step = -3;
                        break;
                    case -145:
                        // The test compares a character count: a hash of -5 gives "-5", two
                        // characters, plus the suffix length. Falling short assigns a new step
                        // that the next XOR maps to another case.
                        if ((hash.ToString() + vnhvdu.yspvfh(6236)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            handOver = true;
                        }
                        else
                        {
                            step = vnhvax.pqbjke(144);
                        }
                        break;
                    case -144:
                        hash = remainder.ToString(vnhvdu.yspvfh(6229)).GetHashCode();
                        step = -4;
                        break;
                    case -143:
                        return;
                    default:
                        step = RefSafetyRulesAttribute.nsgmlu(115);
                        break;
                    }
                }
            }
            vnhutm.lteeud(seed, text, context);
        }
    }
}
