/*
 * Runs the second link of the seed chain with the same shape as the first. The seed is reduced
 * modulo its own table value. An outer XOR-driven state machine decides whether to forward the
 * seed at once, keep it, or scramble it. Otherwise an inner state machine either returns false or
 * sets passOn and forwards the seed to vtthrg.fcprbz. The inner machine starts from
 * RangeAddress.qrqttx(42) and can jump through EmbeddedAttribute.mxdyxb(51), so its path is fixed
 * by those calls and the vtthyg.xmfnpt table.
 */
using AlleNo.Extensions;
using IronXL;
using Microsoft.CodeAnalysis;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vtthrf
    {
        /// <summary>
        /// The return value is false from case -86, or the value returned by vtthrg.fcprbz. The out
        /// message is null, formatted text from case -87, or the callee's out value.
        /// </summary>
        internal static bool hotpwh(ulong seed, string key, vtthwh context, out string message)
        {
            message = null;
            int hash = 0;
            // Because of this reduction, the threshold in case 84 and the inner remainder both
            // work on a value below the table modulus.
            seed %= (ulong)vtthyg.xmfnpt(734);
            bool passOn = false;
            bool scramble = false;
            bool settled = false;
            int outerState = vtthyg.xmfnpt(16);
            // Each pass XORs the state with the mask from vtthyg.xmfnpt(36), so jump targets such
            // as 12 or 15 are matched only after that XOR. Unknown states reset to the initial
            // value through default.
            while (!settled)
            {
                outerState ^= vtthyg.xmfnpt(36);
                switch (outerState)
                {
                case 84:
                    // Seeds at or above this bound are forwarded unchanged, and the inner loop
                    // never runs.
                    if (seed >= (ulong)vtthyg.xmfnpt(735))
                    {
                        passOn = true;
                        settled = true;
                    }
                    else
                    {
                        outerState = 12;
                    }
                    break;
                case 85:
                    outerState = 15;
                    break;
                case 86:
                    // If the seed's residue meets this bound, the loop settles with the seed
                    // unscrambled. Otherwise control moves on toward the scramble case.
                    if (seed % (ulong)vtthyg.xmfnpt(736) >= (ulong)vtthyg.xmfnpt(4))
                    {
                        settled = true;
                    }
                    else
                    {
                        outerState = 13;
                    }
                    break;
                case 87:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    outerState = vtthyg.xmfnpt(16);
                    break;
                }
            }
            // The inner loop runs only for seeds that the outer loop did not forward. Leaving it
            // requires either passOn or the return in case -86.
            if (!passOn)
            {
                if (scramble)
                {
                    // XORing here changes both the remainder below and the seed that is finally
                    // forwarded.
                    seed ^= (ulong)vtthyg.xmfnpt(473);
                }
                ulong remainder = seed % (ulong)vtthyg.xmfnpt(737);
                // The inner state is seeded from a library-typed helper rather than the table. Its
                // value, after XOR with the mask, selects the first case.
                int innerState = RangeAddress.qrqttx(42);
                while (!passOn)
                {
                    innerState ^= vtthyg.xmfnpt(47);
                    switch (innerState)
                    {
                    case -91:
                        innerState = EmbeddedAttribute.mxdyxb(51);
                        break;
                    case -90:
                        // The remainder's formatted text is hashed. The hash may vary between
                        // processes, so the length test in case -88 can change from run to run.
                        hash = remainder.ToString(vtthyf.xmfnpq(30376)).GetHashCode();
                        innerState = -12;
                        break;
                    case -89:
                        message.Substring(vtthyg.xmfnpt(0), message.Length - vtthyg.xmfnpt(1));
                        innerState = -10;
                        break;
                    case -88:
                        // The length of the hash text plus the table string is compared to a
                        // threshold. A hash still at 0 contributes one character.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + vtthyf.xmfnpq(30356))) >= vtthyg.xmfnpt(6))
                        {
                            passOn = true;
                        }
                        else
                        {
                            innerState = -11;
                        }
                        break;
                    case -87:
                        // The message now holds text built from the current seed. It is kept only
                        // if this method returns false itself.
                        message = string.Format(vtthyf.xmfnpq(30348), seed);
                        innerState = -5;
                        break;
                    case -86:
                        // This ends the chain here with a table-derived boolean, and no later link
                        // runs.
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        innerState = RangeAddress.qrqttx(42);
                        break;
                    }
                }
            }
            // The possibly scrambled seed, the key and the context go on unchanged to the third
            // link.
            return vtthrg.fcprbz(seed, key, context, out message);
        }
    }
}
