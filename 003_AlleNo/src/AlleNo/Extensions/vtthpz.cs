/*
 * Second link of the message-producing chain. The seed is reduced with a new modulus, then a state
 * loop either forwards it at once to vtthqa.vmglsk when it meets a threshold, or exits, XORing a
 * mask in when a remainder test fails. A second loop writes message from the seed, hashes the
 * remainder's text, and either forwards to vtthqa.vmglsk or returns xmfnpt(0) != 0. Each forward
 * passes the out message along, so the next link overwrites what this one wrote.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vtthpz
{
    internal static bool wjwdud(ulong seed, string licenseKey, vtthwh product, out string message)
    {
        message = string.Empty;
        int hashCode = 0;
        // A zero divisor from the lookup throws here, and vtthpx.mffbhc rethrows that as a
        // LicensingException.
        seed %= (ulong)vtthyg.xmfnpt(591);
        int state = vtthyg.xmfnpt(0);
        bool scrambling = true;
        while (scrambling)
        {
            // The states that match no case are sent back to the looked-up start, so the loop
            // keeps cycling until it reaches a forwarding, exiting or masking case.
            state ^= vtthyg.xmfnpt(1083);
            switch (state)
            {
            case 84:
                if (seed >= (ulong)vtthyg.xmfnpt(592))
                {
                    return vtthqa.vmglsk(seed, licenseKey, product, out message);
                }
                state = vtthyg.xmfnpt(5);
                break;
            case 85:
                state = 1;
                break;
            case 86:
                // A remainder at or above the limit leaves the loop with the seed untouched. Only
                // the lower remainders go on to the masking case.
                if (seed % (ulong)vtthyg.xmfnpt(540) >= (ulong)vtthyg.xmfnpt(8))
                {
                    scrambling = false;
                    break;
                }
                state = 3;
                break;
            case 87:
                // The mask is applied at most once per link, because this case ends the loop.
                seed ^= (ulong)vtthyg.xmfnpt(593);
                scrambling = false;
                break;
            default:
                state = vtthyg.xmfnpt(0);
                break;
            }
        }
        // This divisor is looked up independently of the one used at entry.
        ulong remainder = seed % (ulong)vtthyg.xmfnpt(462);
        int step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(51);
        while (true)
        {
            step ^= vtthyg.xmfnpt(40);
            switch (step)
            {
            case -90:
                step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(68);
                continue;
            case -89:
                message.Substring(vtthyg.xmfnpt(0), message.Length - vtthyg.xmfnpt(1));
                step = -5;
                continue;
            case -88:
                // message records the seed after any mask, in a looked-up pattern, so the chain's
                // final message reflects the last link's seed.
                message = string.Format(vtthyf.xmfnpq(31694), seed);
                step = -9;
                continue;
            case -87:
                hashCode = remainder.ToString(vtthyf.xmfnpq(31678)).GetHashCode();
                step = -6;
                continue;
            case -86:
                // The length of the hash text plus a suffix decides between moving on and
                // returning.
                if (string.Concat(hashCode.ToString(), vtthyf.xmfnpq(31672)).ToArray().Count() >= vtthyg.xmfnpt(6))
                {
                    return vtthqa.vmglsk(seed, licenseKey, product, out message);
                }
                step = -8;
                continue;
            case -85:
                // Returning here ends the chain with message as this link last set it.
                return vtthyg.xmfnpt(0) != 0;
            }
            step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(51);
        }
    }
}
