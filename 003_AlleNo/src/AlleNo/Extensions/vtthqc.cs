/*
 * Fifth link of the message-producing chain. It narrows the seed with its own modulus. A first
 * state loop forwards to vtthqd.gwbplz for seeds at or above a limit, and otherwise exits, masking
 * the seed only when a remainder test fails. The second loop builds message from the seed and
 * hashes the remainder's formatted text. It then uses the length of the hash text plus a suffix to
 * choose between forwarding to vtthqd.gwbplz and returning xmfnpt(0) != 0. Because every link
 * resets message on entry, forwarding discards the message written here.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vtthqc
{
    internal static bool poarfg(ulong seed, string licenseKey, vtthwh product, out string message)
    {
        message = string.Empty;
        int hashCode = 0;
        // Seeds entering here are already bounded by four earlier moduli, and this one bounds them
        // again.
        seed %= (ulong)vtthyg.xmfnpt(603);
        int state = vtthyg.xmfnpt(55);
        bool scrambling = true;
        while (scrambling)
        {
            // One fixed XOR per pass sets the order of cases. The default case puts state back to
            // its looked-up start.
            state ^= vtthyg.xmfnpt(515);
            switch (state)
            {
            case 89:
                // Forwarding from this loop skips the remainder and hash work entirely.
                if (seed >= (ulong)vtthyg.xmfnpt(604))
                {
                    return vtthqd.gwbplz(seed, licenseKey, product, out message);
                }
                state = 12;
                break;
            case 90:
                if (seed % (ulong)vtthyg.xmfnpt(605) >= (ulong)vtthyg.xmfnpt(5))
                {
                    scrambling = false;
                    break;
                }
                state = 10;
                break;
            case 91:
                state = vtthyg.xmfnpt(42);
                break;
            case 92:
                // After the mask, the seed can exceed this link's modulus, because XOR can set
                // higher bits than the modulo left.
                seed ^= (ulong)vtthyg.xmfnpt(606);
                scrambling = false;
                break;
            default:
                state = vtthyg.xmfnpt(55);
                break;
            }
        }
        // This divisor comes from a lower lookup index than the others in this link, but it is
        // still only a looked-up value.
        ulong remainder = seed % (ulong)vtthyg.xmfnpt(327);
        int step = vtthyg.xmfnpt(28);
        while (true)
        {
            step ^= vtthyg.xmfnpt(52);
            switch (step)
            {
            case 91:
                // message is set before the hash test in some orders and after it in others. Which
                // applies depends on the XOR-driven step sequence.
                message = string.Format(vtthyf.xmfnpq(31649), seed);
                step = 10;
                continue;
            case 92:
                step = 9;
                continue;
            case 93:
                hashCode = remainder.ToString(vtthyf.xmfnpq(31632)).GetHashCode();
                step = 11;
                continue;
            case 94:
                // A hash of 45678 gives five digits and -45678 gives six, so the sign alone can
                // change the outcome.
                if (string.Concat(hashCode.ToString(), vtthyf.xmfnpq(31634)).ToArray().Count() >= vtthyg.xmfnpt(6))
                {
                    return vtthqd.gwbplz(seed, licenseKey, product, out message);
                }
                step = 14;
                continue;
            case 95:
                message.Substring(vtthyg.xmfnpt(0), message.Length - vtthyg.xmfnpt(1));
                step = 53;
                continue;
            case 96:
                // Ends the chain with the xmfnpt(0) != 0 result.
                return vtthyg.xmfnpt(0) != 0;
            }
            step = vtthyg.xmfnpt(28);
        }
    }
}
