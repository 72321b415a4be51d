/*
 * Sixth link of the message-producing chain. The seed is bounded by another modulus. A first state
 * loop forwards to vtthqe.jyfnht at once when the seed meets a looked-up limit; otherwise it
 * exits, with a mask XORed in when a remainder test fails. A second loop writes message from the
 * seed, hashes the formatted remainder, and forwards to vtthqe.jyfnht if the hash text plus a
 * suffix is long enough. If not, it returns xmfnpt(0) != 0. The second loop's start and reset
 * value comes from Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vtthqd
{
    internal static bool gwbplz(ulong seed, string licenseKey, vtthwh product, out string message)
    {
        message = string.Empty;
        int hashCode = 0;
        // A zero divisor throws DivideByZeroException before any message is written, so the
        // wrapped exception carries only the separator and the error text.
        seed %= (ulong)vtthyg.xmfnpt(607);
        int state = vtthyg.xmfnpt(8);
        bool scrambling = true;
        while (scrambling)
        {
            // The fixed XOR applies to every pass, so a state set by a case is transformed again
            // before it is matched.
            state ^= vtthyg.xmfnpt(495);
            switch (state)
            {
            case 82:
                if (seed >= (ulong)vtthyg.xmfnpt(608))
                {
                    return vtthqe.jyfnht(seed, licenseKey, product, out message);
                }
                state = 4;
                break;
            case 83:
                // A remainder at or above the limit leaves the seed unmasked. Only lower
                // remainders lead to the mask.
                if (seed % (ulong)vtthyg.xmfnpt(609) >= (ulong)vtthyg.xmfnpt(7))
                {
                    scrambling = false;
                    break;
                }
                state = vtthyg.xmfnpt(5);
                break;
            case 84:
                state = 3;
                break;
            case 85:
                // The mask changes the seed that is both formatted into message and passed to
                // vtthqe.jyfnht.
                seed ^= (ulong)vtthyg.xmfnpt(610);
                scrambling = false;
                break;
            default:
                state = vtthyg.xmfnpt(8);
                break;
            }
        }
        // The remainder depends on whether the mask was applied, so the same incoming seed can
        // give different remainders in different links.
        ulong remainder = seed % (ulong)vtthyg.xmfnpt(611);
        int step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(58);
        while (true)
        {
            step ^= vtthyg.xmfnpt(1042);
            switch (step)
            {
            case -87:
                message.Substring(vtthyg.xmfnpt(0), message.Length - vtthyg.xmfnpt(1));
                step = -4;
                continue;
            case -86:
                // This stores only the remainder text's hash; the remainder itself is not kept.
                hashCode = remainder.ToString(vtthyf.xmfnpq(29820)).GetHashCode();
                step = -1;
                continue;
            case -85:
                message = string.Format(vtthyf.xmfnpq(29822), seed);
                step = -5;
                continue;
            case -84:
                // This step takes a new lookup value instead of a literal, so the next case
                // depends on mxdyxb.
                step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(59);
                continue;
            case -83:
                // The hash text's length, including any minus sign, plus the suffix length decides
                // whether the chain continues.
                if (string.Concat(hashCode.ToString(), vtthyf.xmfnpq(29801)).ToArray().Count() >= vtthyg.xmfnpt(6))
                {
                    return vtthqe.jyfnht(seed, licenseKey, product, out message);
                }
                step = -7;
                continue;
            case -82:
                // This return stops the chain with message as this link last wrote it.
                return vtthyg.xmfnpt(0) != 0;
            }
            step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(58);
        }
    }
}
