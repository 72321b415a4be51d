/*
 * Eighth link of the message-producing chain, passing on to vtthqg.metuwz. It reduces the seed. A
 * first state loop forwards at once when the seed reaches a looked-up limit, and otherwise exits,
 * with a mask applied only when a remainder test fails. A second loop sets message, hashes the
 * remainder's formatted text, and compares the length of the hash text plus a suffix with a
 * threshold. It then forwards or returns xmfnpt(0) != 0. In this link the remainder-test case sits
 * before the forwarding case, but the XOR-driven order, not the layout, decides which runs first.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vtthqf
{
    internal static bool anlqnp(ulong seed, string licenseKey, vtthwh product, out string message)
    {
        message = string.Empty;
        int hashCode = 0;
        // After the modulo, the seed is below the looked-up divisor unless that divisor wraps to a
        // huge ulong from a negative int.
        seed %= (ulong)vtthyg.xmfnpt(617);
        int state = vtthyg.xmfnpt(55);
        bool scrambling = true;
        while (scrambling)
        {
            state ^= vtthyg.xmfnpt(47);
            switch (state)
            {
            case 81:
                state = 13;
                break;
            case 82:
                // A remainder at or above the limit leaves the loop with the seed unmasked.
                if (seed % (ulong)vtthyg.xmfnpt(320) >= (ulong)vtthyg.xmfnpt(4))
                {
                    scrambling = false;
                    break;
                }
                state = 8;
                break;
            case 83:
                // Forwarding here sends the seed on before any mask, remainder or message work in
                // this link.
                if (seed >= (ulong)vtthyg.xmfnpt(618))
                {
                    return vtthqg.metuwz(seed, licenseKey, product, out message);
                }
                state = 14;
                break;
            case 84:
                // Ending the loop here means the mask is applied at most once per call.
                seed ^= (ulong)vtthyg.xmfnpt(619);
                scrambling = false;
                break;
            default:
                state = vtthyg.xmfnpt(55);
                break;
            }
        }
        // The remainder is taken from the seed as it left the first loop.
        ulong remainder = seed % (ulong)vtthyg.xmfnpt(620);
        int step = vtthyg.xmfnpt(59);
        while (true)
        {
            step ^= vtthyg.xmfnpt(387);
            switch (step)
            {
            case 88:
                message = string.Format(vtthyf.xmfnpq(29723), seed);
                step = 22;
                continue;
            case 89:
                message.Substring(vtthyg.xmfnpt(0), message.Length - vtthyg.xmfnpt(1));
                step = 18;
                continue;
            case 90:
                // A format pattern that ulong cannot use would throw FormatException, and
                // vtthpx.mffbhc rethrows that as a LicensingException.
                hashCode = remainder.ToString(vtthyf.xmfnpq(29706)).GetHashCode();
                step = 19;
                continue;
            case 91:
                step = 20;
                continue;
            case 92:
                // Meeting the length threshold forwards the possibly masked seed, and the out
                // message, to vtthqg.metuwz.
                if (string.Concat(hashCode.ToString(), vtthyf.xmfnpq(29940)).ToArray().Count() >= vtthyg.xmfnpt(6))
                {
                    return vtthqg.metuwz(seed, licenseKey, product, out message);
                }
                step = vtthyg.xmfnpt(476);
                continue;
            case 93:
                // The non-forwarding exit leaves message as this link set it, or empty if the
                // formatting step has not run.
                return vtthyg.xmfnpt(0) != 0;
            }
            step = vtthyg.xmfnpt(59);
        }
    }
}
