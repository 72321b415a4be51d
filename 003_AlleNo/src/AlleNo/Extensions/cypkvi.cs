/*
 * Seventh link, from cypkvh.snwrnr to cypkvj.hqpkny. After a modulus on the seed, its decision
 * loop can flag the link to skip, flag it to XOR the seed, or end with neither. A step loop then
 * writes decoded, hashes the remainder and checks the hash text's length. Passing that check moves
 * on to cypkvj, while another case returns early.
 */
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class cypkvi
    {
        internal static bool drnchi(ulong seed, string licenseKey, cyplfd product, out string decoded)
        {
            Unsafe.SkipInit(out decoded);
            int hash = 0;
            // Reduction by cyplgz.clyycn(84); the skip bound below is cyplgz.clyycn(67), the same
            // index cypkve uses for its bound.
            seed %= (ulong)cyplgz.clyycn(84);

            bool skipChecks = false;
            bool scramble = false;
            bool resolved = false;
            int state = cyplgz.clyycn(11);
            while (!resolved)
            {
                // The XOR mask and start both come from cyplgz.clyycn; unmatched results restart
                // the loop.
                state ^= cyplgz.clyycn(1084);
                switch (state)
                {
                    case 117:
                        // If the seed meets the bound, decoded is not touched here and cypkvj gets
                        // the reduced seed.
                        if (seed >= (ulong)cyplgz.clyycn(67))
                        {
                            skipChecks = true;
                            resolved = true;
                            break;
                        }
                        state = 11;
                        break;
                    case 118:
                        // Both the divisor and the threshold are cyplgz.clyycn values; for example
                        // a seed of 14 with divisor 5 gives 4, which meets a threshold of 3.
                        if (seed % (ulong)cyplgz.clyycn(85) >= (ulong)cyplgz.clyycn(25))
                        {
                            resolved = true;
                            break;
                        }
                        state = 5;
                        break;
                    case 119:
                        state = cyplgz.clyycn(25);
                        break;
                    case 120:
                        scramble = true;
                        resolved = true;
                        break;
                    default:
                        state = cyplgz.clyycn(11);
                        break;
                }
            }

            if (!skipChecks)
            {
                if (scramble)
                    seed ^= (ulong)cyplgz.clyycn(86);
                ulong remainder = seed % (ulong)cyplgz.clyycn(87);
                // The step loop's start comes from cypktx.hrranr, and the default case resets to
                // it.
                int step = cypktx.hrranr(122);
                while (!skipChecks)
                {
                    step ^= cyplgz.clyycn(1065);
                    switch (step)
                    {
                        case -113:
                            step = -241;
                            break;
                        case -112:
                            decoded.Substring(cyplgz.clyycn(0), decoded.Length - cyplgz.clyycn(1));
                            step = -236;
                            break;
                        case -111:
                            hash = remainder.ToString(cyplgy.clyyck(14630)).GetHashCode();
                            step = -238;
                            break;
                        case -110:
                            // On a short count the loop continues with the next encoded step
                            // instead of exiting.
                            if (string.Concat(hash.ToString(), cyplgy.clyyck(14624)).ToArray().Count() >= cyplgz.clyycn(6))
                            {
                                skipChecks = true;
                                break;
                            }
                            step = -237;
                            break;
                        case -109:
                            decoded = string.Format(cyplgy.clyyck(14623), seed);
                            step = bm.khwohc(126);
                            break;
                        case -108:
                            return cyplgz.clyycn(0) != 0;
                        default:
                            step = cypktx.hrranr(122);
                            break;
                    }
                }
            }
            return cypkvj.hqpkny(seed, licenseKey, product, out decoded);
        }
    }
}
