using System;
using System.Collections.Concurrent;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknumq
    {
        /// <summary>
        /// Returns nknumr.xbloyx's result, or whether gpkltw(0) is nonzero when the step machine
        /// returns.
        /// </summary>
        internal static bool almvxd(ulong seed, string key, nknutt product)
        {
            string text = default;
            // Reduces seed again. Each link uses its own modulus, but the bound here matches
            // nknumm's.
            seed %= (ulong)nknuvs.gpkltw(503);
            if ((decimal)seed < new decimal(nknuvs.gpkltw(485)))
            {
                // The XOR applies only under the threshold, so later remainders depend on both the
                // reduction and this branch.
                if (seed % (ulong)nknuvs.gpkltw(504) < (ulong)nknuvs.gpkltw(505))
                    seed ^= (ulong)nknuvs.gpkltw(506);
                ulong remainder = seed % (ulong)nknuvs.gpkltw(507);
                int step = nknuvs.gpkltw(40);
                int state = 0;
                while (true)
                {
                    // A fixed mask is applied each pass, so XOR-ing twice restores a value and
                    // cases store masked successors.
                    state ^= nknuvs.gpkltw(1094);
                    switch (state)
                    {
                        case 121:
                            state = 5;
                            continue;
                        case 122:
                            step = nknuvs.gpkltw(40);
                            state = 0;
                            continue;
                        case 123:
                            switch (step)
                            {
                                case 118:
                                    // With an empty remainder text only the suffix is counted.
                                    // Remainder 7 adds one character.
                                    if (
                                        Enumerable.Count(
                                            Enumerable.ToArray(
                                                text + nknuvr.gpkltt(6877))) >=
                                        nknuvs.gpkltw(6))
                                        return nknumr.xbloyx(seed, key, product);
                                    step = 12;
                                    break;
                                case 119:
                                    step = 2;
                                    break;
                                case 120:
                                    text = remainder.ToString(nknuvr.gpkltt(6704));
                                    step = 3;
                                    break;
                                case 121:
                                    // Returns a fixed result instead of forwarding.
                                    return nknuvs.gpkltw(0) != 0;
                                default:
                                    state = nknuvs.gpkltw(4);
                                    continue;
                            }
                            step ^= nknuvs.gpkltw(1020);
                            break;
                        case 124:
                            step ^= nknuvs.gpkltw(1020);
                            break;
                    }
                    // Every break sends the state to the same reset value.
                    state = nknuvs.gpkltw(12);
                }
            }
            return nknumr.xbloyx(seed, key, product);
        }
    }
}
