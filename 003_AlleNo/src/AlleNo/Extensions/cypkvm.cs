/*
 * Eleventh link, between cypkvl.pbwlib and cypkvn.qgkpdo. It reduces the seed and chooses in a
 * XOR-dispatched loop between skipping its body, scrambling the seed, or neither. Otherwise it
 * runs a second such loop whose cases set decoded from the seed, hash a formatted remainder, count
 * characters of the hash text and return early.
 */
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class cypkvm
    {
        internal static bool myowrq(ulong seed, string licenseKey, cyplfd product, out string decoded)
        {
            Unsafe.SkipInit(out decoded);
            // hash is local and starts at zero for each call; nothing carries it between links.
            int hash = 0;
            seed %= (ulong)cyplgz.clyycn(103);

            bool skipChecks = false;
            bool scramble = false;
            bool resolved = false;
            int state = cyplgz.clyycn(36);
            while (!resolved)
            {
                state ^= cyplgz.clyycn(1084);
                switch (state)
                {
                    case 114:
                        // Ends the decision with both flags clear when the remainder meets
                        // cyplgz.clyycn(5).
                        if (seed % (ulong)cyplgz.clyycn(105) >= (ulong)cyplgz.clyycn(5))
                        {
                            resolved = true;
                            break;
                        }
                        state = 8;
                        break;
                    case 115:
                        // skipChecks set here means the whole block below is bypassed.
                        if (seed >= (ulong)cyplgz.clyycn(104))
                        {
                            skipChecks = true;
                            resolved = true;
                            break;
                        }
                        state = 15;
                        break;
                    case 116:
                        state = 9;
                        break;
                    case 117:
                        scramble = true;
                        resolved = true;
                        break;
                    default:
                        state = cyplgz.clyycn(36);
                        break;
                }
            }

            if (!skipChecks)
            {
                // Example: with scramble set, a seed of 6 XORed with 3 becomes 5 before the
                // remainder is taken.
                if (scramble)
                    seed ^= (ulong)cyplgz.clyycn(106);
                ulong remainder = seed % (ulong)cyplgz.clyycn(107);
                // The step loop starts from cyplgz.clyycn(23), which the default case also
                // restores.
                int step = cyplgz.clyycn(23);
                while (!skipChecks)
                {
                    step ^= cyplgz.clyycn(1082);
                    switch (step)
                    {
                        case 122:
                            // The count covers the hash text and the appended cyplgy.clyyck string
                            // together, checked against cyplgz.clyycn(6).
                            if (string.Concat(hash.ToString(), cyplgy.clyyck(16304)).ToArray().Count() >= cyplgz.clyycn(6))
                            {
                                skipChecks = true;
                                break;
                            }
                            step = 5;
                            break;
                        case 123:
                            step = 2;
                            break;
                        case 124:
                            decoded = string.Format(cyplgy.clyyck(16252), seed);
                            step = 4;
                            break;
                        case 125:
                            decoded.Substring(cyplgz.clyycn(0), decoded.Length - cyplgz.clyycn(1));
                            step = 6;
                            break;
                        case 126:
                            hash = remainder.ToString(cyplgy.clyyck(16192)).GetHashCode();
                            step = 3;
                            break;
                        case 127:
                            // Returns here end the chain at this link.
                            return cyplgz.clyycn(0) != 0;
                        default:
                            step = cyplgz.clyycn(23);
                            break;
                    }
                }
            }
            // cypkvn gets the seed, key and product, and writes decoded through the same
            // reference.
            return cypkvn.qgkpdo(seed, licenseKey, product, out decoded);
        }
    }
}
