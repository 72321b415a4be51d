/*
 * Carries seed one link further. A modulus narrows it, and a first switch loop, driven by XOR-ing
 * state with a mask, picks among skipping, plain entry and scrambled entry into the hashing phase.
 * That phase hashes a remainder until a length test sets handOver or a return case ends the call.
 * Reaching the end passes seed, text and context to vnhutn.bsrrck.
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
    internal static class vnhutm
    {
        internal static void lteeud(ulong seed, string text, vnhvbw context)
        {
            int hash = default(int);
            seed %= (ulong)vnhvdv.yspvfk(402);
            int state = RefSafetyRulesAttribute.nsgmlu(117);
            bool handOver = false;
            bool scramble = false;
            bool routed = false;
            // The loop exits only through a case that sets routed; any unmatched value sends state
            // back to the start from RefSafetyRulesAttribute.nsgmlu(117), restarting the sequence.
            while (!routed)
            {
                state ^= vnhvdv.yspvfk(1101);
                switch (state)
                {
                case -141:
                    state = -32;
                    break;
                case -140:
                    if (seed % (ulong)vnhvdv.yspvfk(404) >= (ulong)vnhvdv.yspvfk(5))
                    {
                        routed = true;
                    }
                    else
                    {
                        state = -27;
                    }
                    break;
                case -139:
                    // A seed at or above the bound marks handOver and skips hashing; otherwise
                    // state takes a value from RefSafetyRulesAttribute.nsgmlu(112) for the next
                    // XOR.
                    if (seed >= (ulong)vnhvdv.yspvfk(403))
                    {
                        handOver = true;
                        routed = true;
                    }
                    else
                    {
                        state = RefSafetyRulesAttribute.nsgmlu(112);
                    }
                    break;
                case -138:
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
                    seed ^= (ulong)vnhvdv.yspvfk(405);
                }
                ulong remainder = seed % (ulong)vnhvdv.yspvfk(45);
                int step = RefSafetyRulesAttribute.nsgmlu(109);
                while (!handOver)
                {
                    step ^= vnhvdv.yspvfk(781);
                    switch (step)
                    {
                    case -148:
                        step = -26;
                        break;
                    case -147:
                        if ((hash.ToString() + vnhvdu.yspvfh(6314)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            handOver = true;
                        }
                        else
                        {
                            step = -27;
                        }
                        break;
                    case -146:
                        // The text is hashed with string.GetHashCode, which .NET does not promise
                        // to keep stable between processes, so the following length test may pass
                        // in one run and fail in another.
                        hash = remainder.ToString(vnhvdu.yspvfh(6307)).GetHashCode();
                        step = RefSafetyRulesAttribute.nsgmlu(112);
                        break;
                    case -145:
                        // Returns before vnhutn.bsrrck is called.
                        return;
                    default:
                        step = RefSafetyRulesAttribute.nsgmlu(109);
                        break;
                    }
                }
            }
            vnhutn.bsrrck(seed, text, context);
        }
    }
}
