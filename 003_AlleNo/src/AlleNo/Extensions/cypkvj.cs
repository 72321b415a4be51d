/*
 * Eighth link, taking the seed from cypkvi.drnchi and passing it to cypkvk.bvfnhm. It keeps the
 * shared layout: a modulus, then a decision loop setting skipChecks or scramble, then a guarded
 * step loop. In that loop, formatting the seed into decoded, hashing the remainder, a length test
 * and an early return are reached by XOR-encoded jumps.
 */
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class cypkvj
    {
        internal static bool hqpkny(ulong seed, string licenseKey, cyplfd product, out string decoded)
        {
            Unsafe.SkipInit(out decoded);
            int hash = 0;
            // Modulus by cyplgz.clyycn(88); the threshold test and remainder below both work on
            // the result.
            seed %= (ulong)cyplgz.clyycn(88);

            bool skipChecks = false;
            bool scramble = false;
            bool resolved = false;
            int state = cyplgz.clyycn(5);
            while (!resolved)
            {
                state ^= cyplgz.clyycn(963);
                switch (state)
                {
                    case 119:
                        // Case order in the source does not reflect run order; which case runs
                        // first depends on the start value XORed with the mask.
                        if (seed % (ulong)cyplgz.clyycn(90) >= (ulong)cyplgz.clyycn(35))
                        {
                            resolved = true;
                            break;
                        }
                        state = 0;
                        break;
                    case 120:
                        // Sets resolved together with skipChecks, so the loop stops on the same
                        // pass.
                        if (seed >= (ulong)cyplgz.clyycn(89))
                        {
                            skipChecks = true;
                            resolved = true;
                            break;
                        }
                        state = 13;
                        break;
                    case 121:
                        state = 3;
                        break;
                    case 122:
                        scramble = true;
                        resolved = true;
                        break;
                    default:
                        state = cyplgz.clyycn(5);
                        break;
                }
            }

            if (!skipChecks)
            {
                // Only seeds that went through the scramble branch are XORed; the plain branch
                // keeps the reduced value.
                if (scramble)
                    seed ^= (ulong)cyplgz.clyycn(91);
                ulong remainder = seed % (ulong)cyplgz.clyycn(92);
                int step = cypktx.hrranr(109);
                while (!skipChecks)
                {
                    step ^= cyplgz.clyycn(1080);
                    switch (step)
                    {
                        case -118:
                            // The hash comes from the formatted remainder string, not from the
                            // number, so the format string changes the result.
                            hash = remainder.ToString(cyplgy.clyyck(14066)).GetHashCode();
                            step = -1;
                            break;
                        case -117:
                            decoded = string.Format(cyplgy.clyyck(14060), seed);
                            step = -3;
                            break;
                        case -116:
                            // Appending a fixed string shifts the count by that string's length
                            // for every hash.
                            if (string.Concat(hash.ToString(), cyplgy.clyyck(14045)).ToArray().Count() >= cyplgz.clyycn(6))
                            {
                                skipChecks = true;
                                break;
                            }
                            step = -8;
                            break;
                        case -115:
                            step = cyplet.ocfcds(85);
                            break;
                        case -114:
                            decoded.Substring(cyplgz.clyycn(0), decoded.Length - cyplgz.clyycn(1));
                            step = -4;
                            break;
                        case -113:
                            // Leaves the chain here; cypkvk is called only after skipChecks is
                            // set.
                            return cyplgz.clyycn(0) != 0;
                        default:
                            step = cypktx.hrranr(109);
                            break;
                    }
                }
            }
            return cypkvk.bvfnhm(seed, licenseKey, product, out decoded);
        }
    }
}
