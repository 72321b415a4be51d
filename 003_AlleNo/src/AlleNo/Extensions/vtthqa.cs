/*
 * Third link of the message-producing chain. It bounds the seed and either forwards to
 * vtthqb.ttavae as soon as the seed meets a looked-up limit, or leaves its first loop with the
 * seed possibly XOR-masked. The second loop then sets message from the seed, stores the hash of
 * the remainder's formatted text, and tests the length of that hash's decimal text. That test
 * either forwards to vtthqb.ttavae or returns xmfnpt(0) != 0. The first loop's starting state
 * comes from qrqttx, and unmatched states return to that same value.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vtthqa
{
    internal static bool vmglsk(ulong seed, string licenseKey, vtthwh product, out string message)
    {
        message = string.Empty;
        int hashCode = 0;
        // The incoming seed was already reduced by two earlier links, and this modulo narrows it
        // again.
        seed %= (ulong)vtthyg.xmfnpt(594);
        int state = IronXL.RangeAddress.qrqttx(45);
        bool scrambling = true;
        while (scrambling)
        {
            state ^= vtthyg.xmfnpt(47);
            switch (state)
            {
            case -81:
                if (seed >= (ulong)vtthyg.xmfnpt(595))
                {
                    return vtthqb.ttavae(seed, licenseKey, product, out message);
                }
                // The next state comes from vtthkb.jvhemn rather than a literal. The step it leads
                // to depends on that lookup.
                state = vtthkb.jvhemn(86);
                break;
            case -80:
                state = -20;
                break;
            case -79:
                // Seeds whose remainder reaches the limit leave unmasked. For example, with a
                // divisor of 10 and a limit of 4, a seed of 27 leaves as it is, while 23 goes on
                // toward the mask.
                if (seed % (ulong)vtthyg.xmfnpt(64) >= (ulong)vtthyg.xmfnpt(20))
                {
                    scrambling = false;
                    break;
                }
                state = -18;
                break;
            case -78:
                seed ^= (ulong)vtthyg.xmfnpt(596);
                scrambling = false;
                break;
            default:
                state = IronXL.RangeAddress.qrqttx(45);
                break;
            }
        }
        // The remainder is fixed here and read once, when its formatted text is hashed.
        ulong remainder = seed % (ulong)vtthyg.xmfnpt(597);
        int step = IronXL.RangeAddress.qrqttx(42);
        while (true)
        {
            // Each pass XORs step with one fixed value before matching. An unmatched step is reset
            // to the qrqttx start and the pass repeats.
            step ^= vtthyg.xmfnpt(52);
            switch (step)
            {
            case -81:
                hashCode = remainder.ToString(vtthyf.xmfnpq(31643)).GetHashCode();
                step = -25;
                continue;
            case -80:
                message.Substring(vtthyg.xmfnpt(0), message.Length - vtthyg.xmfnpt(1));
                step = -31;
                continue;
            case -79:
                step = -28;
                continue;
            case -78:
                // This forward is reached only after the remainder's hash has been measured,
                // whereas the first loop's forward happens before any hashing.
                if (string.Concat(hashCode.ToString(), vtthyf.xmfnpq(31621)).ToArray().Count() >= vtthyg.xmfnpt(6))
                {
                    return vtthqb.ttavae(seed, licenseKey, product, out message);
                }
                step = -26;
                continue;
            case -77:
                // message is built here and then passed on unchanged through the out argument,
                // unless a later link replaces it.
                message = string.Format(vtthyf.xmfnpq(31629), seed);
                step = vtthkb.jvhemn(92);
                continue;
            case -76:
                // Returning stops the chain at this link.
                return vtthyg.xmfnpt(0) != 0;
            }
            step = IronXL.RangeAddress.qrqttx(42);
        }
    }
}
