/*
 * Runs the sixth link of the seed chain with the shared two-loop shape. The seed is reduced modulo
 * a table value. An outer state machine with mask vtthyg.xmfnpt(52) decides whether to forward it
 * at once, settle, or XOR-scramble it. If the seed is not forwarded at once, an inner machine
 * builds a hash from the remainder's text and then either returns false or sets passOn, which
 * sends seed, key and context to vtthrk.svckhe.
 */
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vtthrj
    {
        /// <summary>
        /// The return value is false from case 94 or vtthrk.svckhe's result. The message is null,
        /// the case 93 text, or the callee's out value.
        /// </summary>
        internal static bool badvux(ulong seed, string key, vtthwh context, out string message)
        {
            message = null;
            int hash = 0;
            // Every later test and the forwarded seed start from this bounded value. For example,
            // 0 stays 0.
            seed %= (ulong)vtthyg.xmfnpt(750);
            bool passOn = false;
            bool scramble = false;
            bool settled = false;
            int outerState = vtthyg.xmfnpt(48);
            // Each pass XORs the state with a mask before dispatch. Default handles unmatched
            // states by restoring the start value.
            while (!settled)
            {
                outerState ^= vtthyg.xmfnpt(52);
                switch (outerState)
                {
                case 90:
                    outerState = 15;
                    break;
                case 91:
                    // When the residue meets this bound, the loop settles without a scramble and
                    // the inner loop works on the seed unchanged.
                    if (seed % (ulong)vtthyg.xmfnpt(752) >= (ulong)vtthyg.xmfnpt(48))
                    {
                        settled = true;
                    }
                    else
                    {
                        outerState = 8;
                    }
                    break;
                case 92:
                    // Reduced seeds at or above this threshold are forwarded immediately.
                    if (seed >= (ulong)vtthyg.xmfnpt(751))
                    {
                        passOn = true;
                        settled = true;
                    }
                    else
                    {
                        outerState = 14;
                    }
                    break;
                case 93:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    outerState = vtthyg.xmfnpt(48);
                    break;
                }
            }
            // The inner loop leaves only through passOn, which forwards the seed, or through the
            // return in case 94.
            if (!passOn)
            {
                if (scramble)
                {
                    // XORing before the remainder means both the hash and the forwarded seed
                    // reflect the scramble.
                    seed ^= (ulong)vtthyg.xmfnpt(753);
                }
                ulong remainder = seed % (ulong)vtthyg.xmfnpt(754);
                int innerState = vtthyg.xmfnpt(5);
                while (!passOn)
                {
                    innerState ^= vtthyg.xmfnpt(1084);
                    switch (innerState)
                    {
                    case 89:
                        // The check counts characters in the hash text plus a table string. If
                        // hash is still 0, the hash part adds exactly one character.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + vtthyf.xmfnpq(30537))) >= vtthyg.xmfnpt(6))
                        {
                            passOn = true;
                        }
                        else
                        {
                            innerState = 4;
                        }
                        break;
                    case 90:
                        innerState = 3;
                        break;
                    case 91:
                        // The remainder is hashed through its formatted string. The hash is not
                        // guaranteed to be the same in another process.
                        hash = remainder.ToString(vtthyf.xmfnpq(30497)).GetHashCode();
                        innerState = 0;
                        break;
                    case 92:
                        message.Substring(vtthyg.xmfnpt(0), message.Length - vtthyg.xmfnpt(1));
                        innerState = 7;
                        break;
                    case 93:
                        // The message gets text built from the seed. It persists only if case 94
                        // returns.
                        message = string.Format(vtthyf.xmfnpq(30504), seed);
                        innerState = 5;
                        break;
                    case 94:
                        // This returns without calling further links, so the chain ends here.
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        innerState = vtthyg.xmfnpt(5);
                        break;
                    }
                }
            }
            // The bounded, possibly scrambled seed and the unchanged key and context go to the
            // seventh link.
            return vtthrk.svckhe(seed, key, context, out message);
        }
    }
}
