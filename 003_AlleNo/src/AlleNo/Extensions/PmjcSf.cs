/*
 * Continues the seed chain toward pmjcsg.rarhvo. The seed is bounded by a modulus and then
 * classified by an XOR-keyed switch loop into accept, scramble or continue. Acceptance forwards at
 * once. Otherwise a second loop, possibly after scrambling, hashes the formatted remainder and
 * length-tests it. That loop ends in acceptance or an early return.
 */
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcsf
    {
        internal static void fivrfn(ulong seed, string licenseKey, pmjcve product)
        {
            int hash = 0;
            bool accepted = false;
            bool scramble = false;
            bool located = false;
            // The seed becomes smaller than the looked-up divisor.
            seed %= (ulong)pmjcxb.qwfbnn(943);
            int stage = pmjcvo.yqlekq(78);
            while (!located)
            {
                // The stage is XOR-ed with the key before each dispatch; targets such as -7
                // resolve through this step.
                stage ^= pmjcxb.qwfbnn(35);
                switch (stage)
                {
                    case -118:
                        // Acceptance here sends the seed straight to the next link.
                        if (seed >= (ulong)pmjcxb.qwfbnn(944))
                        {
                            accepted = true;
                            located = true;
                            break;
                        }
                        stage = pmjcvo.yqlekq(85);
                        break;
                    case -117:
                        // When the remainder reaches the bound, the loop ends with neither
                        // acceptance nor scrambling.
                        if (seed % (ulong)pmjcxb.qwfbnn(485) >= (ulong)pmjcxb.qwfbnn(8))
                        {
                            located = true;
                            break;
                        }
                        stage = -7;
                        break;
                    case -116:
                        stage = -8;
                        break;
                    case -115:
                        // Sets up the seed XOR that runs before the remainder is taken.
                        scramble = true;
                        located = true;
                        break;
                    default:
                        stage = pmjcvo.yqlekq(78);
                        break;
                }
            }
            if (!accepted)
            {
                if (scramble)
                {
                    seed ^= (ulong)pmjcxb.qwfbnn(945);
                }
                // Bounds the value whose text is hashed; the forwarded seed keeps its full reduced
                // value.
                ulong remainder = seed % (ulong)pmjcxb.qwfbnn(296);
                int step = pmjcxb.qwfbnn(486);
                while (!accepted)
                {
                    step ^= pmjcxb.qwfbnn(883);
                    switch (step)
                    {
                        case 114:
                            // Checks the hash text plus the suffix against the looked-up minimum;
                            // hash 0 gives just 1 character before the suffix.
                            if ((hash.ToString() + pmjcxa.qwfbnk(6682)).ToArray().Count() >= pmjcxb.qwfbnn(6))
                            {
                                accepted = true;
                                break;
                            }
                            step = 24;
                            break;
                        case 115:
                            // Builds hash from the remainder formatted with a looked-up format
                            // string.
                            hash = remainder.ToString(pmjcxa.qwfbnk(6659)).GetHashCode();
                            step = 31;
                            break;
                        case 116:
                            step = pmjcxb.qwfbnn(1033);
                            break;
                        case 117:
                            // Early return; pmjcsg.rarhvo is not called.
                            return;
                        default:
                            step = pmjcxb.qwfbnn(486);
                            break;
                    }
                }
            }
            // Runs after acceptance in either loop.
            pmjcsg.rarhvo(seed, licenseKey, product);
        }
    }
}
