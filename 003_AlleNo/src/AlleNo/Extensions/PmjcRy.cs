/*
 * Runs another link of the seed chain: it reduces the seed, then picks an outcome in a switch loop
 * driven by XOR-ing a stage value with a key. Acceptance forwards the seed at once. Any other
 * outcome runs a hash-and-length loop that either accepts or returns. An accepted seed goes on to
 * pmjcrz.husnnn together with the key and product.
 */
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcry
    {
        internal static void ppoviy(ulong seed, string licenseKey, pmjcve product)
        {
            int hash = 0;
            bool accepted = false;
            bool scramble = false;
            bool located = false;
            // After this modulus, the seed is less than the looked-up divisor, so the comparisons
            // below work on a bounded value.
            seed %= (ulong)pmjcxb.qwfbnn(912);
            int stage = pmjcvo.yqlekq(82);
            while (!located)
            {
                // Each iteration XORs the stage with the key. Literal targets such as -28
                // therefore select their case only through this XOR.
                stage ^= pmjcxb.qwfbnn(582);
                switch (stage)
                {
                    case -108:
                        // Both flags are set here, which skips the XOR and hash steps and goes
                        // straight to the next link.
                        if (seed >= (ulong)pmjcxb.qwfbnn(913))
                        {
                            accepted = true;
                            located = true;
                            break;
                        }
                        stage = -28;
                        break;
                    case -107:
                        stage = -25;
                        break;
                    case -106:
                        if (seed % (ulong)pmjcxb.qwfbnn(914) >= (ulong)pmjcxb.qwfbnn(5))
                        {
                            located = true;
                            break;
                        }
                        stage = -27;
                        break;
                    case -105:
                        // Marks that the seed must be XOR-ed before the remainder is taken;
                        // accepted stays false.
                        scramble = true;
                        located = true;
                        break;
                    default:
                        stage = pmjcvo.yqlekq(82);
                        break;
                }
            }
            if (!accepted)
            {
                if (scramble)
                {
                    seed ^= (ulong)pmjcxb.qwfbnn(915);
                }
                // Only this remainder feeds the hash; the full seed is still what the next link
                // receives.
                ulong remainder = seed % (ulong)pmjcxb.qwfbnn(9);
                int step = pmjcxb.qwfbnn(12);
                while (!accepted)
                {
                    step ^= pmjcxb.qwfbnn(582);
                    switch (step)
                    {
                        case 115:
                            step = 1;
                            break;
                        case 116:
                            // If this case runs before the hash case, it measures the text of 0,
                            // which is 1 character plus the suffix.
                            if ((hash.ToString() + pmjcxa.qwfbnk(7064)).ToArray().Count() >= pmjcxb.qwfbnn(6))
                            {
                                accepted = true;
                                break;
                            }
                            step = pmjcxb.qwfbnn(7);
                            break;
                        case 117:
                            // Formats the remainder with a looked-up format string and keeps only
                            // that string's hash code.
                            hash = remainder.ToString(pmjcxa.qwfbnk(7041)).GetHashCode();
                            step = 6;
                            break;
                        case 118:
                            // This return skips pmjcrz.husnnn and every link after it.
                            return;
                        default:
                            step = pmjcxb.qwfbnn(12);
                            break;
                    }
                }
            }
            // Continues the chain with the seed as changed by this method.
            pmjcrz.husnnn(seed, licenseKey, product);
        }
    }
}
