/*
 * Carries the seed, license key and product through another link that narrows the seed with a
 * modulus. A switch loop driven by an XOR key then decides between accepting, XOR-scrambling or
 * plain continuing. Non-accepted seeds go through a second loop that hashes a formatted remainder
 * and tests a string length, or returns. Surviving calls pass the seed on to pmjcsa.yfeawi.
 */
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcrz
    {
        internal static void husnnn(ulong seed, string licenseKey, pmjcve product)
        {
            int hash = 0;
            bool accepted = false;
            bool scramble = false;
            bool located = false;
            // From here on the seed is smaller than the looked-up divisor; a divisor of zero would
            // throw.
            seed %= (ulong)pmjcxb.qwfbnn(916);
            int stage = pmjcxb.qwfbnn(0);
            while (!located)
            {
                // Cases are reached only through this XOR of the stage with the key. A default hit
                // restarts from the initial stage.
                stage ^= pmjcxb.qwfbnn(883);
                switch (stage)
                {
                    case 108:
                        // If this test passes, located ends the loop without acceptance, so the
                        // second loop runs on the unscrambled seed.
                        if (seed % (ulong)pmjcxb.qwfbnn(918) >= (ulong)pmjcxb.qwfbnn(6))
                        {
                            located = true;
                            break;
                        }
                        stage = 2;
                        break;
                    case 109:
                        // Acceptance here bypasses the whole second phase.
                        if (seed >= (ulong)pmjcxb.qwfbnn(917))
                        {
                            accepted = true;
                            located = true;
                            break;
                        }
                        stage = 1;
                        break;
                    case 110:
                        stage = 3;
                        break;
                    case 111:
                        // Scrambling is chosen only through this case, and it still leads to the
                        // hash loop rather than direct acceptance.
                        scramble = true;
                        located = true;
                        break;
                    default:
                        stage = pmjcxb.qwfbnn(0);
                        break;
                }
            }
            if (!accepted)
            {
                if (scramble)
                {
                    // The XOR changes the seed that the next link receives, not just the local
                    // remainder.
                    seed ^= (ulong)pmjcxb.qwfbnn(919);
                }
                ulong remainder = seed % (ulong)pmjcxb.qwfbnn(920);
                int step = pmjcvo.yqlekq(78);
                while (!accepted)
                {
                    step ^= pmjcxb.qwfbnn(34);
                    switch (step)
                    {
                        case -111:
                            // Replaces the initial 0 in hash with the hash code of the formatted
                            // remainder.
                            hash = remainder.ToString(pmjcxa.qwfbnk(7054)).GetHashCode();
                            step = -3;
                            break;
                        case -110:
                            // Uses the text of hash, 1 to 11 characters, plus the suffix; a count
                            // at or above the looked-up minimum accepts.
                            if ((hash.ToString() + pmjcxa.qwfbnk(7052)).ToArray().Count() >= pmjcxb.qwfbnn(6))
                            {
                                accepted = true;
                                break;
                            }
                            step = -5;
                            break;
                        case -109:
                            step = -4;
                            break;
                        case -108:
                            // Leaving here means pmjcsa.yfeawi is never called for this seed.
                            return;
                        default:
                            step = pmjcvo.yqlekq(78);
                            break;
                    }
                }
            }
            // Only reached after acceptance in either loop.
            pmjcsa.yfeawi(seed, licenseKey, product);
        }
    }
}
