/*
 * Fourth link, between cypkve.pbadui and cypkvg.jrcryl. The seed is cut down by a modulus, and a
 * dispatch loop ends with one of three outcomes: skip, scramble, or plain. Unless it skips, a step
 * loop fills decoded from the seed and hashes a remainder. The length of the hash text then
 * chooses between continuing the chain and returning.
 */
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class cypkvf
    {
        internal static bool efugxv(ulong seed, string licenseKey, cyplfd product, out string decoded)
        {
            Unsafe.SkipInit(out decoded);
            int hash = 0;
            seed %= (ulong)cyplgz.clyycn(69);

            bool skipChecks = false;
            bool scramble = false;
            bool resolved = false;
            // Here the start value and the XOR mask both come from cyplgz.clyycn.
            int state = cyplgz.clyycn(654);
            while (!resolved)
            {
                state ^= cyplgz.clyycn(1077);
                switch (state)
                {
                    case 120:
                        // Checked against the remainder of the already reduced seed, so the
                        // outcome depends on both moduli.
                        if (seed % (ulong)cyplgz.clyycn(71) >= (ulong)cyplgz.clyycn(29))
                        {
                            resolved = true;
                            break;
                        }
                        state = 29;
                        break;
                    case 121:
                        // Seeds at or above this bound skip all the work below and go straight to
                        // cypkvg.
                        if (seed >= (ulong)cyplgz.clyycn(70))
                        {
                            skipChecks = true;
                            resolved = true;
                            break;
                        }
                        state = 30;
                        break;
                    case 122:
                        state = 28;
                        break;
                    case 123:
                        scramble = true;
                        resolved = true;
                        break;
                    default:
                        state = cyplgz.clyycn(654);
                        break;
                }
            }

            if (!skipChecks)
            {
                // Changes seed itself, so both decoded and the value handed to cypkvg carry the
                // XOR.
                if (scramble)
                    seed ^= (ulong)cyplgz.clyycn(72);
                ulong remainder = seed % (ulong)cyplgz.clyycn(73);
                int step = cyplgz.clyycn(7);
                while (!skipChecks)
                {
                    step ^= cyplgz.clyycn(1080);
                    switch (step)
                    {
                        case 116:
                            // The concatenation always holds at least the hash's own digits, so
                            // the count is never below one.
                            if (string.Concat(hash.ToString(), cyplgy.clyyck(14786)).ToArray().Count() >= cyplgz.clyycn(6))
                            {
                                skipChecks = true;
                                break;
                            }
                            step = 5;
                            break;
                        case 117:
                            decoded.Substring(cyplgz.clyycn(0), decoded.Length - cyplgz.clyycn(1));
                            step = 10;
                            break;
                        case 118:
                            // Formats the seed, not the remainder, into decoded.
                            decoded = string.Format(cyplgy.clyyck(14777), seed);
                            step = 6;
                            break;
                        case 119:
                            hash = remainder.ToString(cyplgy.clyyck(14762)).GetHashCode();
                            step = 7;
                            break;
                        case 120:
                            step = cyplgz.clyycn(28);
                            break;
                        case 121:
                            // Early exit out of the chain; what it returns depends only on
                            // cyplgz.clyycn(0).
                            return cyplgz.clyycn(0) != 0;
                        default:
                            step = cyplgz.clyycn(7);
                            break;
                    }
                }
            }
            return cypkvg.jrcryl(seed, licenseKey, product, out decoded);
        }
    }
}
