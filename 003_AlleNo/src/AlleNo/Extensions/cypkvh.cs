/*
 * Sixth link, between cypkvg.jrcryl and cypkvh's successor cypkvi.drnchi. It narrows the seed and
 * decides through a XOR-and-switch state loop whether to bypass its body or XOR the seed first.
 * The body runs a second such loop over formatting, hashing, length testing and an early return;
 * leaving it through the length test continues the chain.
 */
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class cypkvh
    {
        internal static bool snwrnr(ulong seed, string licenseKey, cyplfd product, out string decoded)
        {
            Unsafe.SkipInit(out decoded);
            int hash = 0;
            // From here on the seed is less than the divisor, which bounds both the threshold test
            // and the remainder.
            seed %= (ulong)cyplgz.clyycn(79);

            bool skipChecks = false;
            bool scramble = false;
            bool resolved = false;
            // If the first XOR result hits no case, state resets to this start and the cycle
            // repeats.
            int state = cyplgz.clyycn(25);
            while (!resolved)
            {
                state ^= cyplgz.clyycn(581);
                switch (state)
                {
                    case 120:
                        if (seed >= (ulong)cyplgz.clyycn(80))
                        {
                            skipChecks = true;
                            resolved = true;
                            break;
                        }
                        state = 11;
                        break;
                    case 121:
                        // The seed remainder must reach this value for the loop to end without
                        // scrambling.
                        if (seed % (ulong)cyplgz.clyycn(81) >= (ulong)cyplgz.clyycn(8))
                        {
                            resolved = true;
                            break;
                        }
                        state = 9;
                        break;
                    case 122:
                        state = cyplgz.clyycn(11);
                        break;
                    case 123:
                        scramble = true;
                        resolved = true;
                        break;
                    default:
                        state = cyplgz.clyycn(25);
                        break;
                }
            }

            if (!skipChecks)
            {
                // The XOR can push the seed past the divisor used above; the next link reduces it
                // again with its own modulus.
                if (scramble)
                    seed ^= (ulong)cyplgz.clyycn(82);
                ulong remainder = seed % (ulong)cyplgz.clyycn(83);
                int step = cyplgz.clyycn(674);
                while (!skipChecks)
                {
                    step ^= cyplgz.clyycn(511);
                    switch (step)
                    {
                        case 126:
                            step = 0;
                            break;
                        case 127:
                            // hash.ToString() gives the signed decimal form, so a negative hash
                            // adds one character for its minus sign.
                            if (string.Concat(hash.ToString(), cyplgy.clyyck(14682)).ToArray().Count() >= cyplgz.clyycn(6))
                            {
                                skipChecks = true;
                                break;
                            }
                            step = 254;
                            break;
                        case 128:
                            // A later failure anywhere in the chain surfaces this text in cypkvb's
                            // exception message, because decoded is passed by reference.
                            decoded = string.Format(cyplgy.clyyck(14673), seed);
                            step = cyplgz.clyycn(1081);
                            break;
                        case 129:
                            hash = remainder.ToString(cyplgy.clyyck(14658)).GetHashCode();
                            step = 1;
                            break;
                        case 130:
                            decoded.Substring(cyplgz.clyycn(0), decoded.Length - cyplgz.clyycn(1));
                            step = 253;
                            break;
                        case 131:
                            return cyplgz.clyycn(0) != 0;
                        default:
                            step = cyplgz.clyycn(674);
                            break;
                    }
                }
            }
            return cypkvi.drnchi(seed, licenseKey, product, out decoded);
        }
    }
}
