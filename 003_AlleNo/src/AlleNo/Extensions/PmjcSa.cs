/*
 * Handles another step of the seed chain, with the same structure as its neighbours but its own
 * divisors, keys and case order. The seed is reduced by a modulus and classified in an XOR-driven
 * switch loop. An accepted seed is forwarded at once. Otherwise the seed may be XOR-ed, and its
 * remainder is hashed and length-tested until the loop accepts or the method returns. Accepted
 * seeds continue to pmjcsb.bmbvdw.
 */
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcsa
    {
        internal static void yfeawi(ulong seed, string licenseKey, pmjcve product)
        {
            int hash = 0;
            bool accepted = false;
            bool scramble = false;
            bool located = false;
            // The seed is bounded by the looked-up modulus before any of the tests below.
            seed %= (ulong)pmjcxb.qwfbnn(921);
            int stage = pmjcxb.qwfbnn(486);
            while (!located)
            {
                // The next case comes from stage XOR key, so a target like 31 does not name the
                // case it reaches.
                stage ^= pmjcxb.qwfbnn(989);
                switch (stage)
                {
                    case 108:
                        // A remainder at or above the looked-up bound stops the loop without
                        // accepting or scrambling.
                        if (seed % (ulong)pmjcxb.qwfbnn(923) >= (ulong)pmjcxb.qwfbnn(20))
                        {
                            located = true;
                            break;
                        }
                        stage = 31;
                        break;
                    case 109:
                        stage = 29;
                        break;
                    case 110:
                        // This is the only direct acceptance in the first loop; if it fails, the
                        // stage is set from a lookup instead of a literal.
                        if (seed >= (ulong)pmjcxb.qwfbnn(922))
                        {
                            accepted = true;
                            located = true;
                            break;
                        }
                        stage = pmjcxb.qwfbnn(1061);
                        break;
                    case 111:
                        // Sets scramble so that the seed is XOR-ed before the remainder is taken
                        // below.
                        scramble = true;
                        located = true;
                        break;
                    default:
                        stage = pmjcxb.qwfbnn(486);
                        break;
                }
            }
            if (!accepted)
            {
                if (scramble)
                {
                    seed ^= (ulong)pmjcxb.qwfbnn(924);
                }
                // The remainder is taken after any XOR, so scrambling changes which text gets
                // hashed.
                ulong remainder = seed % (ulong)pmjcxb.qwfbnn(539);
                int step = pmjcxb.qwfbnn(480);
                while (!accepted)
                {
                    step ^= pmjcxb.qwfbnn(557);
                    switch (step)
                    {
                        case 108:
                            // The text comes from a looked-up format string, and only the hash
                            // code is kept.
                            hash = remainder.ToString(pmjcxa.qwfbnk(7100)).GetHashCode();
                            step = 31;
                            break;
                        case 109:
                            step = 28;
                            break;
                        case 110:
                            // For example, hash 0 gives "0", so the count is 1 plus the suffix
                            // length.
                            if ((hash.ToString() + pmjcxa.qwfbnk(7074)).ToArray().Count() >= pmjcxb.qwfbnn(6))
                            {
                                accepted = true;
                                break;
                            }
                            step = 30;
                            break;
                        case 111:
                            // Returns without forwarding, so no later link sees this seed.
                            return;
                        default:
                            step = pmjcxb.qwfbnn(480);
                            break;
                    }
                }
            }
            // Hands the seed, as possibly reduced and XOR-ed here, to the next link.
            pmjcsb.bmbvdw(seed, licenseKey, product);
        }
    }
}
