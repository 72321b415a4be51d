/*
 * Second link, after cypkvc, with its own moduli, XOR keys and case labels. A decision loop may
 * end with skipChecks set, with scramble set, or with neither. The step loop that follows either
 * returns or falls through to cypkve.pbadui with the seed it has, scrambled or not.
 */
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class cypkvd
    {
        internal static bool tvfafs(ulong seed, string licenseKey, cyplfd product, out string decoded)
        {
            Unsafe.SkipInit(out decoded);
            int hash = 0;
            // Narrows the seed it got from cypkvc; the reduction applies before the threshold test
            // in the loop below, so a seed that was large upstream can still fall under it.
            seed %= (ulong)cyplgz.clyycn(61);

            bool skipChecks = false;
            bool scramble = false;
            bool resolved = false;
            int state = cypktx.hrranr(97);
            while (!resolved)
            {
                // The starting value comes from cypktx.hrranr and the XOR mask from cyplgz.clyycn;
                // any result with no case sends state back to the start.
                state ^= cyplgz.clyycn(1082);
                switch (state)
                {
                    case -119:
                        state = cypktx.hrranr(95);
                        break;
                    case -118:
                        if (seed % (ulong)cyplgz.clyycn(63) >= (ulong)cyplgz.clyycn(29))
                        {
                            resolved = true;
                            break;
                        }
                        state = -11;
                        break;
                    case -117:
                        // A seed at or above this bound sets skipChecks, so neither the XOR nor
                        // the step loop runs and the seed goes to cypkve unchanged.
                        if (seed >= (ulong)cyplgz.clyycn(62))
                        {
                            skipChecks = true;
                            resolved = true;
                            break;
                        }
                        state = -13;
                        break;
                    case -116:
                        scramble = true;
                        resolved = true;
                        break;
                    default:
                        state = cypktx.hrranr(97);
                        break;
                }
            }

            if (!skipChecks)
            {
                if (scramble)
                    seed ^= (ulong)cyplgz.clyycn(64);
                // Worked case: a seed of 10 with a divisor of 3 leaves a remainder of 1, which is
                // then formatted and hashed.
                ulong remainder = seed % (ulong)cyplgz.clyycn(65);
                int step = cyplgz.clyycn(24);
                while (!skipChecks)
                {
                    step ^= cyplgz.clyycn(990);
                    switch (step)
                    {
                        case 123:
                            decoded.Substring(cyplgz.clyycn(0), decoded.Length - cyplgz.clyycn(1));
                            step = 240;
                            break;
                        case 124:
                            step = 12;
                            break;
                        case 125:
                            hash = remainder.ToString(cyplgy.clyyck(14378)).GetHashCode();
                            step = 15;
                            break;
                        case 126:
                            decoded = string.Format(cyplgy.clyyck(14372), seed);
                            step = 11;
                            break;
                        case 127:
                            // String.GetHashCode is randomized per process on .NET Core and later,
                            // so there the hash text and its length can differ between runs.
                            if (string.Concat(hash.ToString(), cyplgy.clyyck(14357)).ToArray().Count() >= cyplgz.clyycn(6))
                            {
                                skipChecks = true;
                                break;
                            }
                            step = cyplgz.clyycn(36);
                            break;
                        case 128:
                            // This early return stops the chain; no later link runs.
                            return cyplgz.clyycn(0) != 0;
                        default:
                            step = cyplgz.clyycn(24);
                            break;
                    }
                }
            }
            return cypkve.pbadui(seed, licenseKey, product, out decoded);
        }
    }
}
