/*
 * Handles the link that forwards to pmjcsh.sebxkb. As in the other links, the seed is reduced and
 * then sorted by an XOR-keyed switch loop into accept, scramble or continue. Non-accepted seeds
 * may be XOR-ed, then hashed and length-tested in a second loop that accepts or returns.
 */
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcsg
    {
        internal static void rarhvo(ulong seed, string licenseKey, pmjcve product)
        {
            int hash = 0;
            bool accepted = false;
            bool scramble = false;
            bool located = false;
            // The seed is reduced modulo the looked-up divisor before any test.
            seed %= (ulong)pmjcxb.qwfbnn(946);
            int stage = pmjcxb.qwfbnn(8);
            while (!located)
            {
                // Stage is XOR-ed with the key on each pass; default restarts it at the initial
                // lookup.
                stage ^= pmjcxb.qwfbnn(35);
                switch (stage)
                {
                    case 111:
                        // A remainder at or above the bound leaves the loop without accepting.
                        if (seed % (ulong)pmjcxb.qwfbnn(593) >= (ulong)pmjcxb.qwfbnn(20))
                        {
                            located = true;
                            break;
                        }
                        stage = 6;
                        break;
                    case 112:
                        stage = 4;
                        break;
                    case 113:
                        // This is the direct acceptance in the first loop, which bypasses the
                        // scramble and hash steps.
                        if (seed >= (ulong)pmjcxb.qwfbnn(947))
                        {
                            accepted = true;
                            located = true;
                            break;
                        }
                        stage = 27;
                        break;
                    case 114:
                        // Picks the scramble path; accepted stays false, so the hash loop runs.
                        scramble = true;
                        located = true;
                        break;
                    default:
                        stage = pmjcxb.qwfbnn(8);
                        break;
                }
            }
            if (!accepted)
            {
                if (scramble)
                {
                    seed ^= (ulong)pmjcxb.qwfbnn(948);
                }
                // The remainder, not the seed, is formatted and hashed below.
                ulong remainder = seed % (ulong)pmjcxb.qwfbnn(949);
                int step = pmjcxb.qwfbnn(480);
                while (!accepted)
                {
                    step ^= pmjcxb.qwfbnn(883);
                    switch (step)
                    {
                        case 112:
                            // Computes hash from the formatted remainder; before this runs, hash
                            // is 0.
                            hash = remainder.ToString(pmjcxa.qwfbnk(6664)).GetHashCode();
                            step = 28;
                            break;
                        case 113:
                            // A failed check moves the step to a looked-up value, e.g. an
                            // 11-character hash text such as -2147483648 still adds the suffix
                            // length.
                            if ((hash.ToString() + pmjcxa.qwfbnk(6670)).ToArray().Count() >= pmjcxb.qwfbnn(6))
                            {
                                accepted = true;
                                break;
                            }
                            step = pmjcxb.qwfbnn(486);
                            break;
                        case 114:
                            step = 31;
                            break;
                        case 115:
                            // Returns before pmjcsh.sebxkb is called.
                            return;
                        default:
                            step = pmjcxb.qwfbnn(480);
                            break;
                    }
                }
            }
            // Sends on the seed as reduced and possibly XOR-ed here.
            pmjcsh.sebxkb(seed, licenseKey, product);
        }
    }
}
