/*
 * Narrows seed by a modulus, classifies it in a switch loop stepped by XOR, and optionally flips
 * some of its bits. A second loop then hashes its remainder, ending either in an early return or
 * in a call to vnhutj.yxfghz. The arguments text and context reach that call exactly as received.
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
    internal static class vnhuti
    {
        internal static void msdlqi(ulong seed, string text, vnhvbw context)
        {
            int hash = default(int);
            // seed arrives already reduced by the previous link's modulus and is reduced again
            // here; if the earlier result is already below this divisor, the value is unchanged (5
            // % 9 stays 5).
            seed %= (ulong)vnhvdv.yspvfk(382);
            int state = vnhvdv.yspvfk(0);
            bool handOver = false;
            bool scramble = false;
            bool routed = false;
            while (!routed)
            {
                state ^= vnhvdv.yspvfk(1101);
                switch (state)
                {
                case 147:
                    if (seed >= (ulong)vnhvdv.yspvfk(383))
                    {
                        handOver = true;
                        routed = true;
                    }
                    else
                    {
                        state = vnhvdv.yspvfk(4);
                    }
                    break;
                case 148:
                    // Assigning 7 does not select a case directly: the next iteration XORs it with
                    // the mask from vnhvdv.yspvfk(1101) before the switch compares it.
                    state = 7;
                    break;
                case 149:
                    if (seed % (ulong)vnhvdv.yspvfk(384) >= (ulong)vnhvdv.yspvfk(4))
                    {
                        routed = true;
                    }
                    else
                    {
                        state = 5;
                    }
                    break;
                case 150:
                    scramble = true;
                    routed = true;
                    break;
                default:
                    state = vnhvdv.yspvfk(0);
                    break;
                }
            }
            if (!handOver)
            {
                if (scramble)
                {
                    seed ^= (ulong)vnhvdv.yspvfk(385);
                }
                // The remainder is taken from the possibly scrambled seed, so the scramble branch
                // can change what gets hashed.
                ulong remainder = seed % (ulong)vnhvdv.yspvfk(386);
                int step = vnhvdv.yspvfk(130);
                while (!handOver)
                {
                    step ^= vnhvdv.yspvfk(781);
                    switch (step)
                    {
                    case 144:
                        if ((hash.ToString() + vnhvdu.yspvfh(6165)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            handOver = true;
                        }
                        else
                        {
                            step = 25;
                        }
                        break;
                    case 145:
                        step = 27;
                        break;
                    case 146:
                        hash = remainder.ToString(vnhvdu.yspvfh(6254)).GetHashCode();
                        step = 26;
                        break;
                    case 147:
                        // Returning here ends the call without reaching vnhutj.yxfghz, so no
                        // further link runs for this seed.
                        return;
                    default:
                        step = vnhvdv.yspvfk(130);
                        break;
                    }
                }
            }
            vnhutj.yxfghz(seed, text, context);
        }
    }
}
