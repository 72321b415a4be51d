/*
 * Runs the third link of the seed chain. The ulong seed is reduced by a table modulus. An outer
 * state machine, XORing its state with a mask each pass, decides whether to forward the seed at
 * once, settle, or XOR-scramble it. When the seed is not forwarded at once, an inner machine
 * either returns false with an optional formatted message or sets passOn and calls vtthrh.migovw.
 * All thresholds, masks and strings are lookups into vtthyg.xmfnpt and vtthyf.xmfnpq, so the
 * outcome depends on those tables.
 */
using AlleNo.Extensions;
using IronXL;
using Microsoft.CodeAnalysis;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vtthrg
    {
        /// <summary>
        /// The result is false from case -81, or vtthrh.migovw's result. The message is null, the
        /// text from case -82, or the callee's out value.
        /// </summary>
        internal static bool fcprbz(ulong seed, string key, vtthwh context, out string message)
        {
            message = null;
            int hash = 0;
            // Every test below sees the seed reduced below this modulus. A seed smaller than the
            // modulus passes through unchanged.
            seed %= (ulong)vtthyg.xmfnpt(738);
            bool passOn = false;
            bool scramble = false;
            bool settled = false;
            int outerState = vtthyg.xmfnpt(48);
            // Labels are matched after the XOR with the mask, while assignments store pre-XOR
            // targets. Default sends an unmatched state back to the initial value.
            while (!settled)
            {
                outerState ^= vtthyg.xmfnpt(36);
                switch (outerState)
                {
                case 83:
                    // A reduced seed at or above this threshold is forwarded at once, so no
                    // hashing happens for it.
                    if (seed >= (ulong)vtthyg.xmfnpt(739))
                    {
                        passOn = true;
                        settled = true;
                    }
                    else
                    {
                        outerState = 15;
                    }
                    break;
                case 84:
                    outerState = 14;
                    break;
                case 85:
                    // A residue meeting this bound settles the loop without scrambling. A smaller
                    // one continues through vtthyg.xmfnpt(20).
                    if (seed % (ulong)vtthyg.xmfnpt(740) >= (ulong)vtthyg.xmfnpt(28))
                    {
                        settled = true;
                    }
                    else
                    {
                        outerState = vtthyg.xmfnpt(20);
                    }
                    break;
                case 86:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    outerState = vtthyg.xmfnpt(48);
                    break;
                }
            }
            // The inner loop exits only by setting passOn, which forwards the seed, or by
            // returning from case -81.
            if (!passOn)
            {
                if (scramble)
                {
                    // Scrambling comes before the remainder is taken, so the later hash and the
                    // forwarded seed both reflect it.
                    seed ^= (ulong)vtthyg.xmfnpt(741);
                }
                ulong remainder = seed % (ulong)vtthyg.xmfnpt(742);
                // The inner state starts from RangeAddress.qrqttx(42), and case -85 jumps through
                // EmbeddedAttribute.mxdyxb(62). Both feed the XOR dispatch the same way as literal
                // targets.
                int innerState = RangeAddress.qrqttx(42);
                while (!passOn)
                {
                    innerState ^= vtthyg.xmfnpt(40);
                    switch (innerState)
                    {
                    case -86:
                        // The hash comes from the remainder's formatted text. String hash codes
                        // may differ between processes, so the next test's outcome can differ
                        // between runs.
                        hash = remainder.ToString(vtthyf.xmfnpq(30572)).GetHashCode();
                        innerState = -3;
                        break;
                    case -85:
                        innerState = EmbeddedAttribute.mxdyxb(62);
                        break;
                    case -84:
                        message.Substring(vtthyg.xmfnpt(0), message.Length - vtthyg.xmfnpt(1));
                        innerState = -1;
                        break;
                    case -83:
                        // This compares the character count of the hash text plus a table string
                        // against a bound. For example, hash -5 gives 2 characters plus that
                        // string's length.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + vtthyf.xmfnpq(30551))) >= vtthyg.xmfnpt(6))
                        {
                            passOn = true;
                        }
                        else
                        {
                            innerState = -2;
                        }
                        break;
                    case -82:
                        // The message is set to text containing the current seed. A later
                        // forwarding call overwrites it.
                        message = string.Format(vtthyf.xmfnpq(30558), seed);
                        innerState = -4;
                        break;
                    case -81:
                        // This returns without forwarding, leaving any message formatted above.
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        innerState = RangeAddress.qrqttx(42);
                        break;
                    }
                }
            }
            // The reduced and possibly scrambled seed goes to the fourth link along with the
            // unchanged key and context.
            return vtthrh.migovw(seed, key, context, out message);
        }
    }
}
