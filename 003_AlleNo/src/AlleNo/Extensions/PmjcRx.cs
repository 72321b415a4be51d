/*
 * Runs one link of a chain of checks that take a seed, the license key and the product, reduce the
 * seed, and hand it on. A first switch loop XORs a stage value with a key on each pass until one
 * of three outcomes is set. A second loop runs only when that outcome was not an acceptance: it
 * builds a hash from the reduced seed and may return early. Unless that return is taken, control
 * ends in pmjcry.ppoviy with the same key and product.
 */
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcrx
    {
        internal static void akgyvy(ulong seed, string licenseKey, pmjcve product)
        {
            int hash = 0;
            bool accepted = false;
            bool scramble = false;
            bool located = false;
            // The modulus keeps the seed below the looked-up divisor for the comparisons below; a
            // negative lookup result would be cast to a very large ulong.
            seed %= (ulong)pmjcxb.qwfbnn(909);
            int stage = pmjcxb.qwfbnn(480);
            while (!located)
            {
                // A value a case writes into stage only selects the next case after this XOR; a
                // result matching no case resets stage to its start value.
                stage ^= pmjcxb.qwfbnn(989);
                switch (stage)
                {
                    case 109:
                        // Setting both flags skips the second loop, so the seed reaches the next
                        // link as reduced here.
                        if (seed >= (ulong)pmjcxb.qwfbnn(338))
                        {
                            accepted = true;
                            located = true;
                            break;
                        }
                        stage = 30;
                        break;
                    case 110:
                        if (seed % (ulong)pmjcxb.qwfbnn(910) >= (ulong)pmjcxb.qwfbnn(5))
                        {
                            located = true;
                            break;
                        }
                        stage = 0;
                        break;
                    case 111:
                        stage = 31;
                        break;
                    case 112:
                        // This outcome leaves accepted false, so the seed is XOR-ed below before
                        // the hash step.
                        scramble = true;
                        located = true;
                        break;
                    default:
                        stage = pmjcxb.qwfbnn(480);
                        break;
                }
            }
            if (!accepted)
            {
                if (scramble)
                {
                    seed ^= (ulong)pmjcxb.qwfbnn(911);
                }
                ulong remainder = seed % (ulong)pmjcxb.qwfbnn(180);
                int step = pmjcwe.frqdxc(112);
                while (!accepted)
                {
                    step ^= pmjcxb.qwfbnn(35);
                    switch (step)
                    {
                        case -109:
                            // hash stays 0 until this case runs, so a length check reached first
                            // works on the text "0".
                            hash = remainder.ToString(pmjcxa.qwfbnk(7145)).GetHashCode();
                            step = -31;
                            break;
                        case -108:
                            step = -32;
                            break;
                        case -107:
                            // An int's decimal text is 1 to 11 characters long (for example, -5
                            // gives 2), so the count is that length plus the suffix length.
                            if ((hash.ToString() + pmjcxa.qwfbnk(7151)).ToArray().Count() >= pmjcxb.qwfbnn(6))
                            {
                                accepted = true;
                                break;
                            }
                            step = -30;
                            break;
                        case -106:
                            // Returning here ends the method without calling the next link, so the
                            // rest of the chain does not run for this call.
                            return;
                        default:
                            step = pmjcwe.frqdxc(112);
                            break;
                    }
                }
            }
            // The seed passed on is the reduced, possibly XOR-ed value; the key and product are
            // forwarded as received.
            pmjcry.ppoviy(seed, licenseKey, product);
        }
    }
}
