/*
 * Fourth link of the message-producing chain. A new modulus bounds the seed, and a first state
 * loop forwards to vtthqc.poarfg when the seed meets a looked-up limit; otherwise it exits, with a
 * mask XORed in only when a remainder test fails. A second loop fills message from the seed,
 * hashes the remainder's formatted text, and compares the length of that hash's text plus a suffix
 * with a threshold. It then forwards to vtthqc.poarfg or returns xmfnpt(0) != 0. All constants are
 * lookups, so the path depends on them.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vtthqb
{
    internal static bool ttavae(ulong seed, string licenseKey, vtthwh product, out string message)
    {
        message = string.Empty;
        int hashCode = 0;
        // If the lookup yields a negative int, the cast wraps it to a huge ulong, and the modulo
        // then leaves most seeds unchanged.
        seed %= (ulong)vtthyg.xmfnpt(598);
        int state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(51);
        bool scrambling = true;
        while (scrambling)
        {
            // The state is XORed before each match. Unmatched values go back to the looked-up
            // start, so the loop stays in these four cases until one of them exits.
            state ^= vtthyg.xmfnpt(47);
            switch (state)
            {
            case -91:
                if (seed >= (ulong)vtthyg.xmfnpt(599))
                {
                    return vtthqc.poarfg(seed, licenseKey, product, out message);
                }
                state = IronXL.RangeAddress.qrqttx(42);
                break;
            case -90:
                // Only seeds whose remainder is below the limit go on to the masking case. The
                // rest leave unmasked.
                if (seed % (ulong)vtthyg.xmfnpt(600) >= (ulong)vtthyg.xmfnpt(7))
                {
                    scrambling = false;
                    break;
                }
                state = -12;
                break;
            case -89:
                state = -5;
                break;
            case -88:
                seed ^= (ulong)vtthyg.xmfnpt(601);
                scrambling = false;
                break;
            default:
                state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(51);
                break;
            }
        }
        // The remainder comes from the possibly masked seed, so it is computed only after the
        // first loop has finished.
        ulong remainder = seed % (ulong)vtthyg.xmfnpt(602);
        int step = vtthyg.xmfnpt(7);
        while (true)
        {
            step ^= vtthyg.xmfnpt(36);
            switch (step)
            {
            case 91:
                // hashCode starts at 0. If this test runs before the hashing step, the counted
                // text is "0" plus the suffix.
                if (string.Concat(hashCode.ToString(), vtthyf.xmfnpq(29782)).ToArray().Count() >= vtthyg.xmfnpt(6))
                {
                    return vtthqc.poarfg(seed, licenseKey, product, out message);
                }
                step = 6;
                continue;
            case 92:
                // The seed is formatted into message with a looked-up pattern. A pattern with a
                // bad placeholder would throw FormatException.
                message = string.Format(vtthyf.xmfnpq(29791), seed);
                step = vtthyg.xmfnpt(8);
                continue;
            case 93:
                step = 7;
                continue;
            case 94:
                // The hash depends on the formatted remainder text, not on the number itself, so
                // the format pattern affects the result.
                hashCode = remainder.ToString(vtthyf.xmfnpq(29774)).GetHashCode();
                step = 1;
                continue;
            case 95:
                message.Substring(vtthyg.xmfnpt(0), message.Length - vtthyg.xmfnpt(1));
                step = 58;
                continue;
            case 96:
                // This is the link's only non-forwarding exit, and it leaves message as last set.
                return vtthyg.xmfnpt(0) != 0;
            }
            step = vtthyg.xmfnpt(7);
        }
    }
}
