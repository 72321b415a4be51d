/*
 * Runs one more link of the seed chain, forwarding to pmjcse.wgjbfy. The seed is reduced, then
 * classified by a switch loop whose stage is XOR-ed with a key each pass. Acceptance skips ahead.
 * Otherwise an optional XOR scramble is applied, and a second loop hashes the formatted remainder
 * and tests a length, either accepting or returning.
 */
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcsd
    {
        internal static void kejyyv(ulong seed, string licenseKey, pmjcve product)
        {
            int hash = 0;
            bool accepted = false;
            bool scramble = false;
            bool located = false;
            // From here on the seed is less than the looked-up divisor.
            seed %= (ulong)pmjcxb.qwfbnn(934);
            int stage = pmjcxb.qwfbnn(8);
            while (!located)
            {
                // The stage XOR decides which case runs; an unmatched result restarts at the
                // initial stage.
                stage ^= pmjcxb.qwfbnn(582);
                switch (stage)
                {
                    case 118:
                        stage = pmjcxb.qwfbnn(7);
                        break;
                    case 119:
                        // Direct acceptance; both loops' remaining work is skipped.
                        if (seed >= (ulong)pmjcxb.qwfbnn(935))
                        {
                            accepted = true;
                            located = true;
                            break;
                        }
                        stage = 10;
                        break;
                    case 120:
                        // A remainder at or above the bound ends the first loop with neither
                        // acceptance nor scrambling.
                        if (seed % (ulong)pmjcxb.qwfbnn(936) >= (ulong)pmjcxb.qwfbnn(46))
                        {
                            located = true;
                            break;
                        }
                        stage = 11;
                        break;
                    case 121:
                        // The scramble path continues to the second loop after an extra XOR of the
                        // seed.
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
                    seed ^= (ulong)pmjcxb.qwfbnn(937);
                }
                // Takes the remainder after any scramble; the forwarded seed is not reduced by
                // this divisor.
                ulong remainder = seed % (ulong)pmjcxb.qwfbnn(663);
                int step = pmjcvo.yqlekq(79);
                while (!accepted)
                {
                    step ^= pmjcxb.qwfbnn(557);
                    switch (step)
                    {
                        case -114:
                            // Tests the length of the hash text plus the suffix, e.g. hash -1
                            // gives 2 characters plus the suffix.
                            if ((hash.ToString() + pmjcxa.qwfbnk(6775)).ToArray().Count() >= pmjcxb.qwfbnn(6))
                            {
                                accepted = true;
                                break;
                            }
                            step = -32;
                            break;
                        case -113:
                            step = pmjcvo.yqlekq(78);
                            break;
                        case -112:
                            // Stores the hash code of the remainder formatted with a looked-up
                            // format string.
                            hash = remainder.ToString(pmjcxa.qwfbnk(6776)).GetHashCode();
                            step = -1;
                            break;
                        case -111:
                            // Exits before pmjcse.wgjbfy, cutting the chain short.
                            return;
                        default:
                            step = pmjcvo.yqlekq(79);
                            break;
                    }
                }
            }
            // Passes on the seed as reduced, and possibly XOR-ed, in this method.
            pmjcse.wgjbfy(seed, licenseKey, product);
        }
    }
}
