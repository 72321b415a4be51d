/*
 * Forms another link of the seed chain, ending in a call to pmjcsf.fivrfn. A modulus bounds the
 * seed, and an XOR-driven switch loop chooses accept, scramble or continue. Unaccepted seeds reach
 * a loop that hashes their formatted remainder and checks a string length. That loop ends either
 * by accepting, which leads to the forward call, or by returning.
 */
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcse
    {
        internal static void wgjbfy(ulong seed, string licenseKey, pmjcve product)
        {
            int hash = 0;
            bool accepted = false;
            bool scramble = false;
            bool located = false;
            // Reduces the seed so that every later comparison sees a value below the looked-up
            // divisor.
            seed %= (ulong)pmjcxb.qwfbnn(938);
            int stage = pmjcvo.yqlekq(83);
            while (!located)
            {
                // Each pass applies the XOR key to the stage; case labels are therefore reached
                // only through the XORed value.
                stage ^= pmjcxb.qwfbnn(33);
                switch (stage)
                {
                    case -113:
                        stage = -4;
                        break;
                    case -112:
                        // Immediate acceptance; if it fails, the stage comes from a lookup in
                        // pmjcwe.
                        if (seed >= (ulong)pmjcxb.qwfbnn(939))
                        {
                            accepted = true;
                            located = true;
                            break;
                        }
                        stage = pmjcwe.frqdxc(114);
                        break;
                    case -111:
                        // Meeting the bound ends the loop unaccepted, and the seed is left as it
                        // is.
                        if (seed % (ulong)pmjcxb.qwfbnn(940) >= (ulong)pmjcxb.qwfbnn(5))
                        {
                            located = true;
                            break;
                        }
                        stage = -31;
                        break;
                    case -110:
                        // Leads to the seed XOR below before the hash loop starts.
                        scramble = true;
                        located = true;
                        break;
                    default:
                        stage = pmjcvo.yqlekq(83);
                        break;
                }
            }
            if (!accepted)
            {
                if (scramble)
                {
                    seed ^= (ulong)pmjcxb.qwfbnn(941);
                }
                // This remainder feeds only the hash text.
                ulong remainder = seed % (ulong)pmjcxb.qwfbnn(942);
                int step = pmjcvo.yqlekq(81);
                while (!accepted)
                {
                    step ^= pmjcxb.qwfbnn(1020);
                    switch (step)
                    {
                        case -112:
                            step = -27;
                            break;
                        case -111:
                            // Computes hash from the formatted remainder, replacing the initial 0.
                            hash = remainder.ToString(pmjcxa.qwfbnk(6756)).GetHashCode();
                            step = -25;
                            break;
                        case -110:
                            // Counts the characters of the hash text plus the suffix; the hash
                            // text alone has between 1 and 11 characters.
                            if ((hash.ToString() + pmjcxa.qwfbnk(6762)).ToArray().Count() >= pmjcxb.qwfbnn(6))
                            {
                                accepted = true;
                                break;
                            }
                            step = -26;
                            break;
                        case -109:
                            // Returning here skips pmjcsf.fivrfn and all later links.
                            return;
                        default:
                            step = pmjcvo.yqlekq(81);
                            break;
                    }
                }
            }
            // Carries the seed on with the key and product unchanged.
            pmjcsf.fivrfn(seed, licenseKey, product);
        }
    }
}
