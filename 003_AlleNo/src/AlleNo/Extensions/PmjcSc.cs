/*
 * Performs another seed-chain link. The seed is first reduced by a modulus. A switch loop keyed by
 * XOR, with its starting stage taken from IronXL.Formatting.ConditionalFormattingRule.karrbg,
 * selects acceptance, scrambling or continuation. Non-accepted seeds pass through a
 * hash-and-length loop that accepts or returns. Accepted seeds are forwarded to pmjcsd.kejyyv.
 */
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcsc
    {
        internal static void khikrz(ulong seed, string licenseKey, pmjcve product)
        {
            int hash = 0;
            bool accepted = false;
            bool scramble = false;
            bool located = false;
            // Bounds the seed by a looked-up divisor before any test.
            seed %= (ulong)pmjcxb.qwfbnn(929);
            // Both the start here and the reset in default use the same karrbg lookup, so a
            // default hit restarts the sequence.
            int stage = IronXL.Formatting.ConditionalFormattingRule.karrbg(74);
            while (!located)
            {
                // Every pass XORs the stage with the key; literal targets like -6 only make sense
                // after this XOR.
                stage ^= pmjcxb.qwfbnn(1084);
                switch (stage)
                {
                    case -110:
                        // Immediate acceptance skips the scramble and hash steps.
                        if (seed >= (ulong)pmjcxb.qwfbnn(930))
                        {
                            accepted = true;
                            located = true;
                            break;
                        }
                        stage = -6;
                        break;
                    case -109:
                        stage = -3;
                        break;
                    case -108:
                        if (seed % (ulong)pmjcxb.qwfbnn(931) >= (ulong)pmjcxb.qwfbnn(46))
                        {
                            located = true;
                            break;
                        }
                        stage = -5;
                        break;
                    case -107:
                        // Chooses to XOR the seed with a looked-up value before the remainder is
                        // taken.
                        scramble = true;
                        located = true;
                        break;
                    default:
                        stage = IronXL.Formatting.ConditionalFormattingRule.karrbg(74);
                        break;
                }
            }
            if (!accepted)
            {
                if (scramble)
                {
                    seed ^= (ulong)pmjcxb.qwfbnn(932);
                }
                // The remainder is bounded by the looked-up divisor and is used only to build the
                // hashed text.
                ulong remainder = seed % (ulong)pmjcxb.qwfbnn(933);
                int step = pmjcvo.yqlekq(78);
                while (!accepted)
                {
                    step ^= pmjcxb.qwfbnn(1084);
                    switch (step)
                    {
                        case -113:
                            step = -31;
                            break;
                        case -112:
                            // Computes the hash from the remainder's formatted text; until this
                            // runs, hash is 0.
                            hash = remainder.ToString(pmjcxa.qwfbnk(6721)).GetHashCode();
                            step = -1;
                            break;
                        case -111:
                            // The text of an int has at least 1 character, e.g. 12345 gives 5, and
                            // the suffix length is added to that.
                            if ((hash.ToString() + pmjcxa.qwfbnk(6727)).ToArray().Count() >= pmjcxb.qwfbnn(6))
                            {
                                accepted = true;
                                break;
                            }
                            step = -4;
                            break;
                        case -110:
                            // Returns without calling the next link.
                            return;
                        default:
                            step = pmjcvo.yqlekq(78);
                            break;
                    }
                }
            }
            // Reached only when acceptance happened in one of the two loops.
            pmjcsd.kejyyv(seed, licenseKey, product);
        }
    }
}
