/*
 * Moves the seed one step further along the chain of links that share the signature (seed, license
 * key, product). A modulus bounds the seed, and an XOR-keyed switch loop chooses acceptance, a
 * scrambling XOR, or plain continuation. If not accepted, a second loop hashes the formatted
 * remainder, checks a string length, and either accepts or returns early. Accepted calls continue
 * into pmjcsc.khikrz.
 */
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcsb
    {
        internal static void bmbvdw(ulong seed, string licenseKey, pmjcve product)
        {
            int hash = 0;
            bool accepted = false;
            bool scramble = false;
            bool located = false;
            // This reduction bounds the seed before the tests below; the reduced value is what
            // gets forwarded.
            seed %= (ulong)pmjcxb.qwfbnn(925);
            int stage = pmjcxb.qwfbnn(5);
            while (!located)
            {
                // Stage is XOR-ed with the key on every pass, so each literal target stands for
                // the case it produces after the XOR.
                stage ^= pmjcxb.qwfbnn(33);
                switch (stage)
                {
                    case 113:
                        // Passing here accepts immediately, so the second loop never runs.
                        if (seed >= (ulong)pmjcxb.qwfbnn(926))
                        {
                            accepted = true;
                            located = true;
                            break;
                        }
                        stage = 1;
                        break;
                    case 114:
                        // Compares the remainder to a looked-up bound; failing sends the stage to
                        // a looked-up value.
                        if (seed % (ulong)pmjcxb.qwfbnn(288) >= (ulong)pmjcxb.qwfbnn(41))
                        {
                            located = true;
                            break;
                        }
                        stage = pmjcxb.qwfbnn(12);
                        break;
                    case 115:
                        stage = 0;
                        break;
                    case 116:
                        // Scramble is set, and located ends the loop with accepted still false.
                        scramble = true;
                        located = true;
                        break;
                    default:
                        stage = pmjcxb.qwfbnn(5);
                        break;
                }
            }
            if (!accepted)
            {
                if (scramble)
                {
                    seed ^= (ulong)pmjcxb.qwfbnn(927);
                }
                // The remainder is what the hash loop sees; the seed itself goes on intact.
                ulong remainder = seed % (ulong)pmjcxb.qwfbnn(928);
                int step = pmjcvo.yqlekq(78);
                while (!accepted)
                {
                    step ^= pmjcxb.qwfbnn(1020);
                    switch (step)
                    {
                        case -118:
                            // Can run before the hash is computed, in which case it tests "0" plus
                            // the suffix.
                            if ((hash.ToString() + pmjcxa.qwfbnk(6739)).ToArray().Count() >= pmjcxb.qwfbnn(6))
                            {
                                accepted = true;
                                break;
                            }
                            step = -8;
                            break;
                        case -117:
                            // Formats and hashes the remainder, then moves the step to a value
                            // from another lookup.
                            hash = remainder.ToString(pmjcxa.qwfbnk(6747)).GetHashCode();
                            step = pmjcvo.yqlekq(85);
                            break;
                        case -116:
                            step = -7;
                            break;
                        case -115:
                            // Early exit: pmjcsc.khikrz is not called.
                            return;
                        default:
                            step = pmjcvo.yqlekq(78);
                            break;
                    }
                }
            }
            // Forwards the seed after any reduction and XOR in this method.
            pmjcsc.khikrz(seed, licenseKey, product);
        }
    }
}
