/*
 * One link in a chain of license-key checks of the same shape. The seed is reduced by a modulus,
 * and a switch-driven loop picks whether to skip ahead or XOR-scramble it. Otherwise a second loop
 * formats the seed into decoded and tests the length of a hash's text. It returns from that loop
 * or calls cypkvd.tvfafs.
 */
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class cypkvc
    {
        internal static bool rrgeop(ulong seed, string licenseKey, cyplfd product, out string decoded)
        {
            Unsafe.SkipInit(out decoded);
            int hash = 0;
            // After this the seed is below the divisor; a zero divisor would throw
            // DivideByZeroException, which cypkvb turns into a LicensingException.
            seed %= (ulong)cyplgz.clyycn(57);

            bool skipChecks = false;
            bool scramble = false;
            bool resolved = false;
            int state = bm.khwohc(117);
            while (!resolved)
            {
                // Each pass XORs state with a cyplgz value and switches on the result; values with
                // no case reset state, so only a case that sets resolved ends the loop.
                state ^= cyplgz.clyycn(1083);
                switch (state)
                {
                    case -129:
                        if (seed >= (ulong)cyplgz.clyycn(58))
                        {
                            skipChecks = true;
                            resolved = true;
                            break;
                        }
                        state = -4;
                        break;
                    case -128:
                        // Meeting this remainder threshold ends the loop with neither flag set, so
                        // the seed is used unscrambled.
                        if (seed % (ulong)cyplgz.clyycn(59) >= (ulong)cyplgz.clyycn(7))
                        {
                            resolved = true;
                            break;
                        }
                        state = cyplet.ocfcds(85);
                        break;
                    case -127:
                        state = -3;
                        break;
                    case -126:
                        scramble = true;
                        resolved = true;
                        break;
                    default:
                        state = bm.khwohc(117);
                        break;
                }
            }

            if (!skipChecks)
            {
                if (scramble)
                    seed ^= (ulong)cyplgz.clyycn(60);
                ulong remainder = seed % (ulong)cyplgz.clyycn(46);
                int step = bm.khwohc(121);
                while (!skipChecks)
                {
                    step ^= cyplgz.clyycn(972);
                    switch (step)
                    {
                        case -113:
                            decoded.Substring(cyplgz.clyycn(0), decoded.Length - cyplgz.clyycn(1));
                            step = -234;
                            break;
                        case -112:
                            hash = remainder.ToString(cyplgy.clyyck(14431)).GetHashCode();
                            step = -239;
                            break;
                        case -111:
                            // decoded is an out parameter all the way up, so this text is already
                            // visible in cypkvb if a later link throws.
                            decoded = string.Format(cyplgy.clyyck(14425), seed);
                            step = -243;
                            break;
                        case -110:
                            step = -240;
                            break;
                        case -109:
                            if (string.Concat(hash.ToString(), cyplgy.clyyck(14410)).ToArray().Count() >= cyplgz.clyycn(6))
                            {
                                skipChecks = true;
                                break;
                            }
                            step = -237;
                            break;
                        case -108:
                            // Ends the whole chain early with whether cyplgz.clyycn(0) is
                            // non-zero.
                            return cyplgz.clyycn(0) != 0;
                        default:
                            step = bm.khwohc(121);
                            break;
                    }
                }
            }
            // Reached only once skipChecks is set, by the first loop or by the length test.
            return cypkvd.tvfafs(seed, licenseKey, product, out decoded);
        }
    }
}
