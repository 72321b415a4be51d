/*
 * Runs the eleventh link of the seed chain. The seed is reduced by a table modulus. An outer state
 * machine, started from RangeAddress.qrqttx(42) and XORed with vtthyg.xmfnpt(960) each pass, picks
 * forward, keep, or scramble. For a seed that is not forwarded at once, an inner machine from
 * RangeAddress.qrqttx(47) hashes the remainder's text and tests a length. It either returns false
 * or sets passOn, leading to vtthrp.rmpcbb, which departs from this pattern.
 */
using AlleNo.Extensions;
using IronXL;
using Microsoft.CodeAnalysis;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vtthro
    {
        /// <summary>
        /// The result is false from case -78 or vtthrp.rmpcbb's result. The message is null, the
        /// case -80 text, or the callee's out value.
        /// </summary>
        internal static bool oelrxl(ulong seed, string key, vtthwh context, out string message)
        {
            message = null;
            int hash = 0;
            // Reducing the seed first bounds every test below. For example, a seed of 0 remains 0.
            seed %= (ulong)vtthyg.xmfnpt(771);
            bool passOn = false;
            bool scramble = false;
            bool settled = false;
            int outerState = RangeAddress.qrqttx(42);
            // Each pass XORs the state before dispatch, so targets such as -3, -5 and mxdyxb(58)
            // are pre-XOR values. Unmatched states return to the start via default.
            while (!settled)
            {
                outerState ^= vtthyg.xmfnpt(960);
                switch (outerState)
                {
                case -87:
                    // A residue meeting this bound settles the loop without a scramble.
                    if (seed % (ulong)vtthyg.xmfnpt(773) >= (ulong)vtthyg.xmfnpt(7))
                    {
                        settled = true;
                    }
                    else
                    {
                        outerState = -3;
                    }
                    break;
                case -86:
                    outerState = -5;
                    break;
                case -85:
                    // At or above this bound, the seed is forwarded immediately and unchanged.
                    if (seed >= (ulong)vtthyg.xmfnpt(772))
                    {
                        passOn = true;
                        settled = true;
                    }
                    else
                    {
                        outerState = EmbeddedAttribute.mxdyxb(58);
                    }
                    break;
                case -84:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    outerState = RangeAddress.qrqttx(42);
                    break;
                }
            }
            // The inner loop exits only through passOn or the return in case -78.
            if (!passOn)
            {
                if (scramble)
                {
                    // The scramble is applied before the remainder, so it carries into the hash
                    // and the forwarded seed.
                    seed ^= (ulong)vtthyg.xmfnpt(774);
                }
                ulong remainder = seed % (ulong)vtthyg.xmfnpt(68);
                int innerState = RangeAddress.qrqttx(47);
                while (!passOn)
                {
                    innerState ^= vtthyg.xmfnpt(1042);
                    switch (innerState)
                    {
                    case -83:
                        message.Substring(vtthyg.xmfnpt(0), message.Length - vtthyg.xmfnpt(1));
                        innerState = -32;
                        break;
                    case -82:
                        innerState = -4;
                        break;
                    case -81:
                        // This compares the length of the hash text plus a table string with a
                        // bound. For example, hash 7 adds one character.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + vtthyf.xmfnpq(28785))) >= vtthyg.xmfnpt(6))
                        {
                            passOn = true;
                        }
                        else
                        {
                            innerState = EmbeddedAttribute.mxdyxb(54);
                        }
                        break;
                    case -80:
                        // The message is formatted from the seed. Forwarding later overwrites it.
                        message = string.Format(vtthyf.xmfnpq(28775), seed);
                        innerState = -1;
                        break;
                    case -79:
                        // The remainder's formatted text is hashed. The result can change between
                        // processes where string hashing is randomized.
                        hash = remainder.ToString(vtthyf.xmfnpq(28752)).GetHashCode();
                        innerState = -3;
                        break;
                    case -78:
                        // This returns a table-derived boolean and stops the chain.
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        innerState = RangeAddress.qrqttx(47);
                        break;
                    }
                }
            }
            // The seed, possibly scrambled, goes on to vtthrp.rmpcbb with the key and context.
            return vtthrp.rmpcbb(seed, key, context, out message);
        }
    }
}
