/*
 * Runs the tenth link of the seed chain. The seed is reduced by a table modulus. An outer state
 * machine, seeded from EmbeddedAttribute.mxdyxb(68) and XORed with vtthyg.xmfnpt(40), decides
 * whether to forward the seed, keep it, or scramble it. When the seed is not forwarded at once, an
 * inner machine, seeded from EmbeddedAttribute.mxdyxb(54), hashes the remainder's formatted text.
 * It then either returns false or sets passOn, which hands the seed, key, context and out message
 * to vtthro.oelrxl.
 */
using AlleNo.Extensions;
using IronXL;
using Microsoft.CodeAnalysis;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vtthrn
    {
        /// <summary>
        /// The result is false from case -74 or vtthro.oelrxl's result. The message is null, the
        /// case -77 text, or the callee's out value.
        /// </summary>
        internal static bool tdrkvu(ulong seed, string key, vtthwh context, out string message)
        {
            message = null;
            int hash = 0;
            // The later threshold and residue tests see only this bounded seed. A seed below the
            // modulus is unchanged.
            seed %= (ulong)vtthyg.xmfnpt(768);
            bool passOn = false;
            bool scramble = false;
            bool settled = false;
            int outerState = EmbeddedAttribute.mxdyxb(68);
            // Case labels -90 to -87 are post-XOR values, while assigned targets like -8, -7 and
            // mxdyxb(70) are pre-XOR. Default restarts unmatched states.
            while (!settled)
            {
                outerState ^= vtthyg.xmfnpt(40);
                switch (outerState)
                {
                case -90:
                    // A reduced seed at or above this bound is forwarded with no hashing and no
                    // scramble.
                    if (seed >= (ulong)vtthyg.xmfnpt(769))
                    {
                        passOn = true;
                        settled = true;
                    }
                    else
                    {
                        outerState = -8;
                    }
                    break;
                case -89:
                    outerState = EmbeddedAttribute.mxdyxb(70);
                    break;
                case -88:
                    // The residue is taken modulo a separate table value. Meeting the bound
                    // settles unscrambled.
                    if (seed % (ulong)vtthyg.xmfnpt(306) >= (ulong)vtthyg.xmfnpt(5))
                    {
                        settled = true;
                    }
                    else
                    {
                        outerState = -7;
                    }
                    break;
                case -87:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    outerState = EmbeddedAttribute.mxdyxb(68);
                    break;
                }
            }
            // Either passOn or the return in case -74 ends the inner loop.
            if (!passOn)
            {
                if (scramble)
                {
                    // XORing here before the remainder makes the scramble visible in the hash and
                    // in the forwarded seed.
                    seed ^= (ulong)vtthyg.xmfnpt(770);
                }
                ulong remainder = seed % (ulong)vtthyg.xmfnpt(311);
                int innerState = EmbeddedAttribute.mxdyxb(54);
                while (!passOn)
                {
                    // The inner state is XORed with the mask from vtthyg.xmfnpt(1082), so labels
                    // -79 to -74 are matched after that XOR. The vtthkb.jvhemn(81) target is XORed
                    // in the same way.
                    innerState ^= vtthyg.xmfnpt(1082);
                    switch (innerState)
                    {
                    case -79:
                        // The remainder's formatted string is hashed. The hash may differ between
                        // processes, so the length test can differ too.
                        hash = remainder.ToString(vtthyf.xmfnpq(30613)).GetHashCode();
                        innerState = vtthkb.jvhemn(81);
                        break;
                    case -78:
                        message.Substring(vtthyg.xmfnpt(0), message.Length - vtthyg.xmfnpt(1));
                        innerState = -27;
                        break;
                    case -77:
                        // The message receives text including the current seed. It is replaced if
                        // the seed is later forwarded.
                        message = string.Format(vtthyf.xmfnpq(30620), seed);
                        innerState = -31;
                        break;
                    case -76:
                        innerState = -25;
                        break;
                    case -75:
                        // The character count of the hash text plus a table string is compared
                        // with a threshold. A zero hash contributes one character.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + vtthyf.xmfnpq(30607))) >= vtthyg.xmfnpt(6))
                        {
                            passOn = true;
                        }
                        else
                        {
                            innerState = -32;
                        }
                        break;
                    case -74:
                        // This returns a table-derived boolean and ends the chain at this link.
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        innerState = EmbeddedAttribute.mxdyxb(54);
                        break;
                    }
                }
            }
            // The bounded, possibly scrambled seed is handed to the eleventh link.
            return vtthro.oelrxl(seed, key, context, out message);
        }
    }
}
