/*
 * Runs the seventh link of the seed chain. The seed is reduced by a table modulus. An outer
 * machine, started from EmbeddedAttribute.mxdyxb(70) and XORed with vtthyg.xmfnpt(1084) each pass,
 * chooses to forward the seed, keep it, or scramble it. For a seed that is not forwarded at once,
 * an inner machine hashes the remainder's formatted text and then either returns false or sets
 * passOn, forwarding to vtthrl.kuppmp. The key and context are not inspected, only handed on.
 */
using AlleNo.Extensions;
using Microsoft.CodeAnalysis;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vtthrk
    {
        /// <summary>
        /// The result is false from case 92 or vtthrl.kuppmp's value. The out message is null, the
        /// case 87 text, or the callee's out value.
        /// </summary>
        internal static bool svckhe(ulong seed, string key, vtthwh context, out string message)
        {
            message = null;
            int hash = 0;
            // The reduction keeps every comparison below within this modulus, and small seeds pass
            // through unchanged.
            seed %= (ulong)vtthyg.xmfnpt(755);
            bool passOn = false;
            bool scramble = false;
            bool settled = false;
            int outerState = EmbeddedAttribute.mxdyxb(70);
            // The case labels -83 to -80 are post-XOR values. Targets assigned in the cases, and
            // the mxdyxb(68) jump, are XORed on the next pass.
            while (!settled)
            {
                outerState ^= vtthyg.xmfnpt(1084);
                switch (outerState)
                {
                case -83:
                    outerState = -12;
                    break;
                case -82:
                    // At or above this bound, the seed goes straight to the next link without
                    // hashing.
                    if (seed >= (ulong)vtthyg.xmfnpt(756))
                    {
                        passOn = true;
                        settled = true;
                    }
                    else
                    {
                        outerState = EmbeddedAttribute.mxdyxb(68);
                    }
                    break;
                case -81:
                    // If the residue meets this bound, the loop settles unscrambled. Otherwise
                    // control moves to -23, pre-XOR.
                    if (seed % (ulong)vtthyg.xmfnpt(757) >= (ulong)vtthyg.xmfnpt(5))
                    {
                        settled = true;
                    }
                    else
                    {
                        outerState = -23;
                    }
                    break;
                case -80:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    outerState = EmbeddedAttribute.mxdyxb(70);
                    break;
                }
            }
            // The inner machine runs only for seeds the outer one did not forward. It exits
            // through passOn or the return in case 92.
            if (!passOn)
            {
                if (scramble)
                {
                    // The scramble, when chosen, is applied before computing the remainder, so it
                    // reaches the hash and the forwarded seed.
                    seed ^= (ulong)vtthyg.xmfnpt(758);
                }
                ulong remainder = seed % (ulong)vtthyg.xmfnpt(759);
                int innerState = vtthyg.xmfnpt(5);
                while (!passOn)
                {
                    innerState ^= vtthyg.xmfnpt(1084);
                    switch (innerState)
                    {
                    case 87:
                        // The message receives text containing the current seed. Forwarding later
                        // replaces it.
                        message = string.Format(vtthyf.xmfnpq(30490), seed);
                        innerState = 0;
                        break;
                    case 88:
                        // The character count of the hash text plus a table string is compared
                        // with a bound. For example, hash 12345 supplies 5 characters.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + vtthyf.xmfnpq(30709))) >= vtthyg.xmfnpt(6))
                        {
                            passOn = true;
                        }
                        else
                        {
                            innerState = vtthyg.xmfnpt(16);
                        }
                        break;
                    case 89:
                        message.Substring(vtthyg.xmfnpt(0), message.Length - vtthyg.xmfnpt(1));
                        innerState = 5;
                        break;
                    case 90:
                        innerState = 3;
                        break;
                    case 91:
                        // The hash comes from the remainder's formatted string. Runtimes that
                        // randomize string hashing can give a different value each process.
                        hash = remainder.ToString(vtthyf.xmfnpq(30716)).GetHashCode();
                        innerState = 1;
                        break;
                    case 92:
                        // This ends the chain here with a table-derived boolean.
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        innerState = vtthyg.xmfnpt(5);
                        break;
                    }
                }
            }
            // The seed, reduced and possibly scrambled, is passed to the eighth link.
            return vtthrl.kuppmp(seed, key, context, out message);
        }
    }
}
