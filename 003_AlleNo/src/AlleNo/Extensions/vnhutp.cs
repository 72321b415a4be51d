/*
 * Takes seed through this link's modulus, a routing loop with three outcomes, an optional XOR
 * scramble and a hashing loop. It then either returns or forwards seed, text and context to
 * vnhutq.cahceb. text and context are never examined here.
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
    internal static class vnhutp
    {
        internal static void soxxvc(ulong seed, string text, vnhvbw context)
        {
            int hash = default(int);
            seed %= (ulong)vnhvdv.yspvfk(414);
            int state = vnhvdv.yspvfk(1062);
            bool handOver = false;
            bool scramble = false;
            bool routed = false;
            while (!routed)
            {
                // Each pass re-applies the mask from vnhvdv.yspvfk(101), so a literal assigned in
                // a case is compared only after this XOR.
                state ^= vnhvdv.yspvfk(101);
                switch (state)
                {
                case 146:
                    if (seed >= (ulong)vnhvdv.yspvfk(415))
                    {
                        handOver = true;
                        // handOver here means the hashing phase is skipped; in the second loop the
                        // same flag means the length test passed. Both end at the forwarding call.
                        routed = true;
                    }
                    else
                    {
                        state = 29;
                    }
                    break;
                case 147:
                    if (seed % (ulong)vnhvdv.yspvfk(416) >= (ulong)vnhvdv.yspvfk(19))
                    {
                        routed = true;
                    }
                    else
                    {
                        state = 27;
                    }
                    break;
                case 148:
                    state = 26;
                    break;
                case 149:
                    scramble = true;
                    routed = true;
                    break;
                default:
                    state = vnhvdv.yspvfk(1062);
                    break;
                }
            }
            if (!handOver)
            {
                if (scramble)
                {
                    // XOR with the constant from vnhvdv.yspvfk(417) changes both the remainder
                    // below and the seed forwarded to vnhutq.cahceb; for example 12 XOR 5 is 9.
                    seed ^= (ulong)vnhvdv.yspvfk(417);
                }
                ulong remainder = seed % (ulong)vnhvdv.yspvfk(418);
                int step = vnhvdv.yspvfk(483);
                while (!handOver)
                {
                    step ^= vnhvdv.yspvfk(1099);
                    switch (step)
                    {
                    case 145:
                        // hash is derived from remainder formatted with a string from
                        // vnhvdu.yspvfh; only the length of its text matters below.
                        hash = remainder.ToString(vnhvdu.yspvfh(6292)).GetHashCode();
                        step = 31;
                        break;
                    case 146:
                        step = 30;
                        break;
                    case 147:
                        if ((hash.ToString() + vnhvdu.yspvfh(6290)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            handOver = true;
                        }
                        else
                        {
                            step = 24;
                        }
                        break;
                    case 148:
                        // Returns without calling vnhutq.cahceb.
                        return;
                    default:
                        step = vnhvdv.yspvfk(483);
                        break;
                    }
                }
            }
            vnhutq.cahceb(seed, text, context);
        }
    }
}
