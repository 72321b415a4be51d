/*
 * Tenth link, called by cypkvk.bvfnhm and calling cypkvm.myowrq. Its seed goes through a modulus
 * and a three-way decision loop: skip, scramble, or plain. Unless skipped, a step loop writes
 * decoded, hashes a remainder and tests the length of the hash text. It exits either into the next
 * link or through an early return.
 */
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class cypkvl
    {
        internal static bool pbwlib(ulong seed, string licenseKey, cyplfd product, out string decoded)
        {
            Unsafe.SkipInit(out decoded);
            int hash = 0;
            // All later arithmetic here uses the reduced seed; nothing from the caller's larger
            // value survives.
            seed %= (ulong)cyplgz.clyycn(98);

            bool skipChecks = false;
            bool scramble = false;
            bool resolved = false;
            int state = cyplgz.clyycn(1085);
            while (!resolved)
            {
                // State is decoded by XOR on each pass, so the literal assigned in one case is not
                // the label of the case that runs next.
                state ^= cyplgz.clyycn(1082);
                switch (state)
                {
                    case 130:
                        // The threshold here is cyplgz.clyycn(6), the same value each length test
                        // in the chain compares against.
                        if (seed % (ulong)cyplgz.clyycn(100) >= (ulong)cyplgz.clyycn(6))
                        {
                            resolved = true;
                            break;
                        }
                        state = 252;
                        break;
                    case 131:
                        state = cyplgz.clyycn(592);
                        break;
                    case 132:
                        if (seed >= (ulong)cyplgz.clyycn(99))
                        {
                            skipChecks = true;
                            resolved = true;
                            break;
                        }
                        state = 251;
                        break;
                    case 133:
                        scramble = true;
                        resolved = true;
                        break;
                    default:
                        state = cyplgz.clyycn(1085);
                        break;
                }
            }

            if (!skipChecks)
            {
                // Applied before both the remainder and decoded, so both reflect the XOR.
                if (scramble)
                    seed ^= (ulong)cyplgz.clyycn(101);
                ulong remainder = seed % (ulong)cyplgz.clyycn(102);
                // The step loop's start and its default reset come from cyplet.ocfcds(77).
                int step = cyplet.ocfcds(77);
                while (!skipChecks)
                {
                    step ^= cyplgz.clyycn(581);
                    switch (step)
                    {
                        case -113:
                            hash = remainder.ToString(cyplgy.clyyck(13962)).GetHashCode();
                            step = -32;
                            break;
                        case -112:
                            decoded = string.Format(cyplgy.clyyck(13956), seed);
                            step = -29;
                            break;
                        case -111:
                            decoded.Substring(cyplgz.clyycn(0), decoded.Length - cyplgz.clyycn(1));
                            step = -26;
                            break;
                        case -110:
                            // A hash text that is too short routes the step through
                            // cyplet.ocfcds(73) and the loop keeps running.
                            if (string.Concat(hash.ToString(), cyplgy.clyyck(13941)).ToArray().Count() >= cyplgz.clyycn(6))
                            {
                                skipChecks = true;
                                break;
                            }
                            step = cyplet.ocfcds(73);
                            break;
                        case -109:
                            step = -31;
                            break;
                        case -108:
                            return cyplgz.clyycn(0) != 0;
                        default:
                            step = cyplet.ocfcds(77);
                            break;
                    }
                }
            }
            // The last thing this link does in both the skip and the pass paths.
            return cypkvm.myowrq(seed, licenseKey, product, out decoded);
        }
    }
}
