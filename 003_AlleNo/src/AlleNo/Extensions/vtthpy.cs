/*
 * First link of the chain that also produces message, running through vtthpz, vtthqa, vtthqb,
 * vtthqc, vtthqd, vtthqe and vtthqf. The first loop reduces the seed and either forwards it at
 * once or leaves the loop, possibly after XORing a mask into it. The second loop then formats
 * message from the seed, hashes the remainder's text, and either forwards or returns xmfnpt(0) !=
 * 0. Every link resets message to empty on entry, so the caller sees only the message from the
 * link that returns a value itself.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vtthpy
{
    internal static bool vgdtgp(ulong seed, string licenseKey, vtthwh product, out string message)
    {
        message = string.Empty;
        int hashCode = 0;
        seed %= (ulong)vtthyg.xmfnpt(587);
        int state = vtthyg.xmfnpt(0);
        bool scrambling = true;
        // scrambling becomes false only in the remainder-threshold case and the XOR case. Seeds at
        // or above the first threshold return from inside this loop instead of leaving it.
        while (scrambling)
        {
            state ^= vtthyg.xmfnpt(387);
            switch (state)
            {
            case 79:
                // Forwarding here skips the mask and the second loop, so message stays empty until
                // the next link sets it.
                if (seed >= (ulong)vtthyg.xmfnpt(588))
                {
                    return vtthpz.wjwdud(seed, licenseKey, product, out message);
                }
                state = 31;
                break;
            case 80:
                if (seed % (ulong)vtthyg.xmfnpt(447) >= (ulong)vtthyg.xmfnpt(20))
                {
                    scrambling = false;
                    break;
                }
                state = 29;
                break;
            case 81:
                state = vtthyg.xmfnpt(487);
                break;
            case 82:
                seed ^= (ulong)vtthyg.xmfnpt(589);
                scrambling = false;
                break;
            default:
                state = vtthyg.xmfnpt(0);
                break;
            }
        }
        // The remainder is taken after any mask, so masked and unmasked seeds can give different
        // remainders.
        ulong remainder = seed % (ulong)vtthyg.xmfnpt(590);
        int step = vtthyg.xmfnpt(42);
        // Each case ends in continue. Only a step that matches no case reaches the reset below,
        // and the while(true) ends only through a return.
        while (true)
        {
            step ^= vtthyg.xmfnpt(1081);
            switch (step)
            {
            case 83:
                message = string.Format(vtthyf.xmfnpq(31503), seed);
                step = 15;
                continue;
            case 84:
                message.Substring(vtthyg.xmfnpt(0), message.Length - vtthyg.xmfnpt(1));
                step = 3;
                continue;
            case 85:
                step = 14;
                continue;
            case 86:
                // The remainder is formatted with a looked-up pattern and then hashed. String hash
                // codes are not stable across processes on .NET Core and later, so this value can
                // differ from run to run.
                hashCode = remainder.ToString(vtthyf.xmfnpq(31720)).GetHashCode();
                step = 12;
                continue;
            case 87:
                // A negative hash prints with a minus sign, so -123 gives four characters before
                // the suffix and 123 gives three. If the hash step has not run yet, hashCode is 0,
                // which gives one character.
                if (string.Concat(hashCode.ToString(), vtthyf.xmfnpq(31722)).ToArray().Count() >= vtthyg.xmfnpt(6))
                {
                    return vtthpz.wjwdud(seed, licenseKey, product, out message);
                }
                step = vtthyg.xmfnpt(28);
                continue;
            case 88:
                return vtthyg.xmfnpt(0) != 0;
            }
            step = vtthyg.xmfnpt(42);
        }
    }
}
