/*
 * Applies the same two-phase routine to the seed with its own constants. A first loop picks
 * whether the hashing phase is skipped, entered directly, or entered after seed is XOR-ed with a
 * constant. The hashing loop then either returns or sets handOver to fall through, and falling
 * through forwards seed, text and context to vnhuti.msdlqi.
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
    internal static class vnhuth
    {
        internal static void ofgjqm(ulong seed, string text, vnhvbw context)
        {
            int hash = default(int);
            seed %= (ulong)vnhvdv.yspvfk(377);
            int state = vnhvam.oniyub(90);
            bool handOver = false;
            bool scramble = false;
            bool routed = false;
            while (!routed)
            {
                state ^= vnhvdv.yspvfk(1101);
                switch (state)
                {
                case -146:
                    // handOver here means skip phase two; in the second loop the same flag instead
                    // means leave the loop and forward. Both meanings lead to the call at the end.
                    if (seed >= (ulong)vnhvdv.yspvfk(378))
                    {
                        handOver = true;
                        routed = true;
                    }
                    else
                    {
                        state = -4;
                    }
                    break;
                case -145:
                    if (seed % (ulong)vnhvdv.yspvfk(379) >= (ulong)vnhvdv.yspvfk(8))
                    {
                        routed = true;
                    }
                    else
                    {
                        state = -30;
                    }
                    break;
                case -144:
                    state = RefSafetyRulesAttribute.nsgmlu(115);
                    break;
                case -143:
                    // scramble only takes effect after this loop, when seed is XOR-ed with a
                    // constant; for instance 6 XOR 3 gives 5, and XOR-ing again with 3 would
                    // restore 6.
                    scramble = true;
                    routed = true;
                    break;
                default:
                    state = vnhvam.oniyub(90);
                    break;
                }
            }
            if (!handOver)
            {
                if (scramble)
                {
                    seed ^= (ulong)vnhvdv.yspvfk(380);
                }
                ulong remainder = seed % (ulong)vnhvdv.yspvfk(381);
                int step = RefSafetyRulesAttribute.nsgmlu(106);
                while (!handOver)
                {
                    step ^= vnhvdv.yspvfk(1098);
                    switch (step)
                    {
                    case -143:
                        // hash.ToString() yields between 1 and 11 characters ("0" up to
                        // "-2147483648"), and the suffix adds its own length; reaching the bound
                        // sets handOver and forwards.
                        if ((hash.ToString() + vnhvdu.yspvfh(6151)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            handOver = true;
                        }
                        else
                        {
                            step = vnhvam.oniyub(91);
                        }
                        break;
                    case -142:
                        step = -7;
                        break;
                    case -141:
                        hash = remainder.ToString(vnhvdu.yspvfh(6144)).GetHashCode();
                        step = -6;
                        break;
                    case -140:
                        return;
                    default:
                        step = RefSafetyRulesAttribute.nsgmlu(106);
                        break;
                    }
                }
            }
            vnhuti.msdlqi(seed, text, context);
        }
    }
}
