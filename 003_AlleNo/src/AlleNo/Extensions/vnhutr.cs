/*
 * Applies this link's modulus to seed, classifies it in a first loop stepped by XOR, optionally
 * scrambles it, and hashes a remainder in a second loop. Whatever seed results is passed to
 * vnhuts.cxpjky unless the second loop returns first. text and context are only passed along.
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
    internal static class vnhutr
    {
        internal static void xnvemb(ulong seed, string text, vnhvbw context)
        {
            int hash = default(int);
            seed %= (ulong)vnhvdv.yspvfk(424);
            int state = vnhvdv.yspvfk(489);
            bool handOver = false;
            bool scramble = false;
            bool routed = false;
            while (!routed)
            {
                state ^= vnhvdv.yspvfk(101);
                switch (state)
                {
                case 143:
                    // The remainder test is the only routing case here that ends the loop with
                    // neither flag set; failing it assigns 28, which is XOR-ed before the next
                    // comparison.
                    if (seed % (ulong)vnhvdv.yspvfk(16) >= (ulong)vnhvdv.yspvfk(49))
                    {
                        routed = true;
                    }
                    else
                    {
                        state = 28;
                    }
                    break;
                case 144:
                    if (seed >= (ulong)vnhvdv.yspvfk(425))
                    {
                        handOver = true;
                        routed = true;
                    }
                    else
                    {
                        // state = 1 after a failed bound check is just another input to the next
                        // XOR, not a case label.
                        state = 1;
                    }
                    break;
                case 145:
                    state = 31;
                    break;
                case 146:
                    scramble = true;
                    routed = true;
                    break;
                default:
                    state = vnhvdv.yspvfk(489);
                    break;
                }
            }
            if (!handOver)
            {
                if (scramble)
                {
                    seed ^= (ulong)vnhvdv.yspvfk(426);
                }
                // remainder reflects any scramble applied above: with a divisor of 6, seed 14
                // gives 2, but a scrambled seed of 11 would give 5.
                ulong remainder = seed % (ulong)vnhvdv.yspvfk(427);
                int step = vnhvdv.yspvfk(1062);
                while (!handOver)
                {
                    step ^= vnhvdv.yspvfk(856);
                    switch (step)
                    {
                    case 142:
                        // Because string.GetHashCode in .NET may change between processes, the
                        // path through this loop is not fixed for a given seed.
                        hash = remainder.ToString(vnhvdu.yspvfh(6179)).GetHashCode();
                        step = vnhvdv.yspvfk(5);
                        break;
                    case 143:
                        step = 29;
                        break;
                    case 144:
                        if ((hash.ToString() + vnhvdu.yspvfh(6177)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            handOver = true;
                        }
                        else
                        {
                            step = 3;
                        }
                        break;
                    case 145:
                        return;
                    default:
                        step = vnhvdv.yspvfk(1062);
                        break;
                    }
                }
            }
            vnhuts.cxpjky(seed, text, context);
        }
    }
}
