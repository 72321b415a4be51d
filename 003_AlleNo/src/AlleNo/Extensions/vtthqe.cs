/*
 * Seventh link of the message-producing chain. It reduces the seed with its own modulus. A first
 * state loop either forwards to vtthqf.anlqnp when the seed reaches a looked-up limit, or exits,
 * masking the seed only when a remainder test fails. The second loop then sets message from the
 * seed, hashes the remainder's formatted text, and checks the hash text's length with a suffix. It
 * then forwards to vtthqf.anlqnp or returns xmfnpt(0) != 0. The initial and reset state for the
 * first loop come from qrqttx.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vtthqe
{
    internal static bool jyfnht(ulong seed, string licenseKey, vtthwh product, out string message)
    {
        message = string.Empty;
        int hashCode = 0;
        // The seed is reduced again here, so a seed already below this modulus passes through
        // unchanged, for example 17 modulo 50 stays 17.
        seed %= (ulong)vtthyg.xmfnpt(612);
        int state = IronXL.RangeAddress.qrqttx(52);
        bool scrambling = true;
        while (scrambling)
        {
            // Every pass XORs state with a fixed value. States matching no case are sent back to
            // the qrqttx start.
            state ^= vtthyg.xmfnpt(515);
            switch (state)
            {
            case -79:
                state = -25;
                break;
            case -78:
                // Seeds at or above the limit go to the next link without a mask, a remainder or a
                // message from this link.
                if (seed >= (ulong)vtthyg.xmfnpt(613))
                {
                    return vtthqf.anlqnp(seed, licenseKey, product, out message);
                }
                state = -27;
                break;
            case -77:
                // Only remainders below the limit reach the masking case. Any other value ends the
                // loop with the seed unchanged.
                if (seed % (ulong)vtthyg.xmfnpt(614) >= (ulong)vtthyg.xmfnpt(5))
                {
                    scrambling = false;
                    break;
                }
                state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(54);
                break;
            case -76:
                seed ^= (ulong)vtthyg.xmfnpt(615);
                scrambling = false;
                break;
            default:
                state = IronXL.RangeAddress.qrqttx(52);
                break;
            }
        }
        // This divisor is looked up separately and can differ from the one used at entry.
        ulong remainder = seed % (ulong)vtthyg.xmfnpt(616);
        int step = vtthyg.xmfnpt(48);
        while (true)
        {
            // Each case ends in continue. Only an unmatched step falls to the reset line, which
            // restarts the sequence from its looked-up start.
            step ^= vtthyg.xmfnpt(1083);
            switch (step)
            {
            case 89:
                message.Substring(vtthyg.xmfnpt(0), message.Length - vtthyg.xmfnpt(1));
                step = 10;
                continue;
            case 90:
                // Until the hashing step runs, hashCode is 0, so the text being measured is "0"
                // followed by the suffix.
                if (string.Concat(hashCode.ToString(), vtthyf.xmfnpq(29768)).ToArray().Count() >= vtthyg.xmfnpt(6))
                {
                    return vtthqf.anlqnp(seed, licenseKey, product, out message);
                }
                step = 8;
                continue;
            case 91:
                step = 15;
                continue;
            case 92:
                // The seed is written into message with a looked-up pattern, and the result
                // replaces the empty string set on entry.
                message = string.Format(vtthyf.xmfnpq(29750), seed);
                step = 13;
                continue;
            case 93:
                hashCode = remainder.ToString(vtthyf.xmfnpq(29734)).GetHashCode();
                step = 14;
                continue;
            case 94:
                // Returns xmfnpt(0) != 0 and stops the chain here.
                return vtthyg.xmfnpt(0) != 0;
            }
            step = vtthyg.xmfnpt(48);
        }
    }
}
