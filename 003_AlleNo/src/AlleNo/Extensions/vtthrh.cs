/*
 * Runs the fourth link of the seed chain, following the pattern of the preceding links. The seed
 * is cut down modulo a table value. An outer state machine, started from
 * EmbeddedAttribute.mxdyxb(62) and XORed each pass, picks one of three outcomes: forward now,
 * settle as is, or scramble. For a seed that is not forwarded at once, an inner machine either
 * returns false or sets passOn and hands everything to vtthri.qlovat. The shown code never reads
 * the key and context here; they are only passed on.
 */
using AlleNo.Extensions;
using IronXL;
using Microsoft.CodeAnalysis;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vtthrh
    {
        /// <summary>
        /// The return value is false from case 87, or vtthri.qlovat's value. The out message is
        /// null, the case 83 text, or the callee's out value.
        /// </summary>
        internal static bool migovw(ulong seed, string key, vtthwh context, out string message)
        {
            message = null;
            int hash = 0;
            // The seed is bounded first, so the threshold in case -85 and the residue in case -84
            // work on a value below this modulus.
            seed %= (ulong)vtthyg.xmfnpt(743);
            bool passOn = false;
            bool scramble = false;
            bool settled = false;
            int outerState = EmbeddedAttribute.mxdyxb(62);
            // The state is XORed with the mask from vtthyg.xmfnpt(40) before dispatch. An assigned
            // target such as -6 is therefore compared only after that XOR, and default restarts
            // unmatched states.
            while (!settled)
            {
                outerState ^= vtthyg.xmfnpt(40);
                switch (outerState)
                {
                case -86:
                    outerState = -6;
                    break;
                case -85:
                    // At or above this threshold, the seed is forwarded immediately and unchanged.
                    if (seed >= (ulong)vtthyg.xmfnpt(744))
                    {
                        passOn = true;
                        settled = true;
                    }
                    else
                    {
                        outerState = RangeAddress.qrqttx(49);
                    }
                    break;
                case -84:
                    // A residue meeting this bound settles without scrambling. Otherwise the state
                    // moves on to -3, and the next pass XORs it.
                    if (seed % (ulong)vtthyg.xmfnpt(745) >= (ulong)vtthyg.xmfnpt(8))
                    {
                        settled = true;
                    }
                    else
                    {
                        outerState = -3;
                    }
                    break;
                case -83:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    outerState = EmbeddedAttribute.mxdyxb(62);
                    break;
                }
            }
            // This runs only if the outer loop did not set passOn. It leaves either through passOn
            // or through the return in case 87.
            if (!passOn)
            {
                if (scramble)
                {
                    // The XOR here changes the seed used for the remainder and for the forwarding
                    // call.
                    seed ^= (ulong)vtthyg.xmfnpt(746);
                }
                ulong remainder = seed % (ulong)vtthyg.xmfnpt(481);
                int innerState = vtthyg.xmfnpt(7);
                while (!passOn)
                {
                    // Each pass XORs with the mask from vtthyg.xmfnpt(1042), so the case labels 82
                    // to 87 are values seen after that XOR.
                    innerState ^= vtthyg.xmfnpt(1042);
                    switch (innerState)
                    {
                    case 82:
                        innerState = vtthyg.xmfnpt(0);
                        break;
                    case 83:
                        // The message is set to text holding the current seed. It survives only
                        // when this method returns false itself.
                        message = string.Format(vtthyf.xmfnpq(30518), seed);
                        innerState = 7;
                        break;
                    case 84:
                        // This tests the length of the hash text joined to a table string. Because
                        // hash may still be 0 at this point, its text may be the single character
                        // 0.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + vtthyf.xmfnpq(30499))) >= vtthyg.xmfnpt(6))
                        {
                            passOn = true;
                        }
                        else
                        {
                            innerState = 1;
                        }
                        break;
                    case 85:
                        message.Substring(vtthyg.xmfnpt(0), message.Length - vtthyg.xmfnpt(1));
                        innerState = 5;
                        break;
                    case 86:
                        // The hash is derived from the remainder's formatted text. On
                        // hash-randomizing runtimes, it can differ each process.
                        hash = remainder.ToString(vtthyf.xmfnpq(30488)).GetHashCode();
                        innerState = 6;
                        break;
                    case 87:
                        // This returns a table-derived boolean, and the chain stops at this link.
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        innerState = vtthyg.xmfnpt(7);
                        break;
                    }
                }
            }
            // The seed, bounded and possibly scrambled, goes on to the fifth link.
            return vtthri.qlovat(seed, key, context, out message);
        }
    }
}
