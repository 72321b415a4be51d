/*
 * Continues the chain: reduces the seed and uses two XOR-dispatched loops to decide whether to XOR
 * it or stop. It then calls pmjcqf.mseuix with the seed, key, context and out result. Start and
 * mask values come only from pmjcxb.qwfbnn, and all working state is local. When the second loop
 * returns early, the caller gets its result, which is null or a formatted seed.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcqe
    {

        internal static bool gkebiq(ulong seed, string key, pmjcve context, out string result)
        {
            var hashCode = default(int);
            result = null;
            // With a positive lookup, only the residue below this divisor takes part in the tests
            // below.
            seed %= (ulong)(long)pmjcxb.qwfbnn(728);
            var forward = false;
            var scanning = true;
            var state = pmjcxb.qwfbnn(1);
            while (scanning)
            {
                state ^= pmjcxb.qwfbnn(989);
                switch (state)
                {
                    case 112:
                        // Reaching this bound stops the first loop with forward false, so the
                        // second loop still runs.
                        if (seed % (ulong)(long)pmjcxb.qwfbnn(730) >= (ulong)(long)pmjcxb.qwfbnn(14))
                            scanning = false;
                        else
                            state = 3;
                        break;
                    case 113:
                        if (seed >= (ulong)(long)pmjcxb.qwfbnn(729))
                        {
                            forward = true;
                            scanning = false;
                        }
                        else
                            state = pmjcxb.qwfbnn(0);
                        break;
                    case 114:
                        state = 2;
                        break;
                    case 115:
                        seed ^= (ulong)pmjcxb.qwfbnn(731);
                        scanning = false;
                        break;
                    default:
                        state = pmjcxb.qwfbnn(1);
                        break;
                }
            }
            if (!forward)
            {
                // The remainder's text feeds only the hash. string.Format and the next call both
                // use the seed itself.
                var remainder = seed % (ulong)(long)pmjcxb.qwfbnn(732);
                var step = pmjcxb.qwfbnn(43);
                while (!forward)
                {
                    step ^= pmjcxb.qwfbnn(883);
                    switch (step)
                    {
                        case 117:
                            step = 24;
                            break;
                        case 118:
                            result.Substring(pmjcxb.qwfbnn(0), result.Length - pmjcxb.qwfbnn(1));
                            step = 23;
                            break;
                        case 119:
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hashCode.ToString() + pmjcxa.qwfbnk(6596))) >= pmjcxb.qwfbnn(6))
                                forward = true;
                            else
                                step = 21;
                            break;
                        case 120:
                            // Built from the current seed, so it reflects any XOR applied in the
                            // first loop.
                            result = string.Format(pmjcxa.qwfbnk(6605), seed);
                            step = 27;
                            break;
                        case 121:
                            hashCode = remainder.ToString(pmjcxa.qwfbnk(6653)).GetHashCode();
                            step = pmjcxb.qwfbnn(66);
                            break;
                        case 122:
                            // The early result does not depend on seed, key or context.
                            return pmjcxb.qwfbnn(0) != 0;
                        default:
                            step = pmjcxb.qwfbnn(43);
                            break;
                    }
                }
            }
            // Reached only after forward is set, and passes the seed on in its possibly XORed
            // form.
            return pmjcqf.mseuix(seed, key, context, out result);
        }
    }
}
