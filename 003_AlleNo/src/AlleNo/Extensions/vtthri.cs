/*
 * Runs the fifth link of the seed chain. Its seed is reduced by its own table modulus. An outer
 * XOR-dispatched state machine, starting from EmbeddedAttribute.mxdyxb(59), settles on forwarding,
 * keeping, or scrambling the seed. A second machine, used only when the seed is not forwarded at
 * once, hashes the remainder's text and then either returns false or sets passOn. Setting passOn
 * leads to vtthrj.badvux. The key and context are only passed along.
 */
using AlleNo.Extensions;
using IronXL;
using Microsoft.CodeAnalysis;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vtthri
    {
        /// <summary>
        /// The result is false from case 84 or vtthrj.badvux's result. The out message ends as
        /// null, the case 79 text, or the next link's out value.
        /// </summary>
        internal static bool qlovat(ulong seed, string key, vtthwh context, out string message)
        {
            message = null;
            int hash = 0;
            // Bounding the seed first keeps the threshold and residue tests within the modulus. A
            // seed already below it is left as is.
            seed %= (ulong)vtthyg.xmfnpt(747);
            bool passOn = false;
            bool scramble = false;
            bool settled = false;
            int outerState = EmbeddedAttribute.mxdyxb(59);
            // The mask from vtthyg.xmfnpt(960) is XORed in each pass, so targets like -1 and -32
            // are pre-XOR values. Anything unmatched restarts through default.
            while (!settled)
            {
                outerState ^= vtthyg.xmfnpt(960);
                switch (outerState)
                {
                case -82:
                    outerState = -1;
                    break;
                case -81:
                    // Seeds at or above this bound bypass the inner loop and are forwarded without
                    // a scramble.
                    if (seed >= (ulong)vtthyg.xmfnpt(748))
                    {
                        passOn = true;
                        settled = true;
                    }
                    else
                    {
                        outerState = RangeAddress.qrqttx(44);
                    }
                    break;
                case -80:
                    // This checks a residue modulo another table value. Meeting the bound settles
                    // the loop without scrambling.
                    if (seed % (ulong)vtthyg.xmfnpt(491) >= (ulong)vtthyg.xmfnpt(4))
                    {
                        settled = true;
                    }
                    else
                    {
                        outerState = -32;
                    }
                    break;
                case -79:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    outerState = EmbeddedAttribute.mxdyxb(59);
                    break;
                }
            }
            // The inner loop runs only if passOn is still false. Its only ways out are passOn or
            // the return in case 84.
            if (!passOn)
            {
                if (scramble)
                {
                    // The scramble is applied before the remainder, so both the hash input and the
                    // forwarded seed change.
                    seed ^= (ulong)vtthyg.xmfnpt(749);
                }
                ulong remainder = seed % (ulong)vtthyg.xmfnpt(505);
                int innerState = vtthyg.xmfnpt(43);
                while (!passOn)
                {
                    // The mask from vtthyg.xmfnpt(1084) makes case labels 79 to 84 the post-XOR
                    // values of the assigned targets.
                    innerState ^= vtthyg.xmfnpt(1084);
                    switch (innerState)
                    {
                    case 79:
                        // The message is formatted with the current seed. Forwarding later
                        // replaces it with the callee's out value.
                        message = string.Format(vtthyf.xmfnpq(30589), seed);
                        innerState = 9;
                        break;
                    case 80:
                        message.Substring(vtthyg.xmfnpt(0), message.Length - vtthyg.xmfnpt(1));
                        innerState = vtthyg.xmfnpt(42);
                        break;
                    case 81:
                        // This compares the character count of the hash's text plus a table string
                        // with a threshold. An int hash adds 1 to 11 characters.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + vtthyf.xmfnpq(30574))) >= vtthyg.xmfnpt(6))
                        {
                            passOn = true;
                        }
                        else
                        {
                            innerState = 22;
                        }
                        break;
                    case 82:
                        innerState = 11;
                        break;
                    case 83:
                        // The remainder's formatted text is hashed. String hashing may vary
                        // between processes, which can change the test above from run to run.
                        hash = remainder.ToString(vtthyf.xmfnpq(30556)).GetHashCode();
                        innerState = 8;
                        break;
                    case 84:
                        // This stops the chain and returns a table-derived boolean.
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        innerState = vtthyg.xmfnpt(43);
                        break;
                    }
                }
            }
            // The seed, as reduced and possibly scrambled here, moves on to the sixth link.
            return vtthrj.badvux(seed, key, context, out message);
        }
    }
}
