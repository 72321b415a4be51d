/*
 * Tenth link: applies its modulus to the seed and uses two switch loops to decide whether to XOR
 * it and whether to stop early. It then passes the seed to pmjcqd.qkopmv with the key and context
 * it received. The first loop starts from IronXL.Formatting.ConditionalFormattingRule.karrbg(75)
 * masked by pmjcxb.qwfbnn(1020). The second starts from pmjcxb.qwfbnn(12) masked by
 * pmjcxb.qwfbnn(557). result starts as null and is set either by the formatting case or by the
 * forwarded call.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcqc
    {

        internal static bool aklmbu(ulong seed, string key, pmjcve context, out string result)
        {
            var hashCode = default(int);
            result = null;
            seed %= (ulong)(long)pmjcxb.qwfbnn(720);
            var forward = false;
            var scanning = true;
            var state = IronXL.Formatting.ConditionalFormattingRule.karrbg(75);
            while (scanning)
            {
                // Storing the mask's own value would give 0 after this XOR. No label here matches
                // 0, so that state falls to default.
                state ^= pmjcxb.qwfbnn(1020);
                switch (state)
                {
                    case -116:
                        state = -7;
                        break;
                    case -115:
                        // A high remainder ends the loop with the seed untouched and forward still
                        // false.
                        if (seed % (ulong)(long)pmjcxb.qwfbnn(722) >= (ulong)(long)pmjcxb.qwfbnn(20))
                            scanning = false;
                        else
                            state = -6;
                        break;
                    case -114:
                        // Seeds at or above this bound go on with no XOR and no second loop.
                        if (seed >= (ulong)(long)pmjcxb.qwfbnn(721))
                        {
                            forward = true;
                            scanning = false;
                        }
                        else
                            state = IronXL.Formatting.ConditionalFormattingRule.karrbg(76);
                        break;
                    case -113:
                        seed ^= (ulong)pmjcxb.qwfbnn(723);
                        scanning = false;
                        break;
                    default:
                        state = IronXL.Formatting.ConditionalFormattingRule.karrbg(75);
                        break;
                }
            }
            if (!forward)
            {
                var remainder = seed % (ulong)(long)pmjcxb.qwfbnn(724);
                var step = pmjcxb.qwfbnn(12);
                while (!forward)
                {
                    step ^= pmjcxb.qwfbnn(557);
                    switch (step)
                    {
                        case 116:
                            step = 5;
                            break;
                        case 117:
                            // For a given suffix, the test depends on how many digits the hash
                            // text has and whether it carries a minus sign.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hashCode.ToString() + pmjcxa.qwfbnk(6455))) >= pmjcxb.qwfbnn(6))
                                forward = true;
                            else
                                step = 6;
                            break;
                        case 118:
                            hashCode = remainder.ToString(pmjcxa.qwfbnk(6456)).GetHashCode();
                            step = pmjcxb.qwfbnn(7);
                            break;
                        case 119:
                            result = string.Format(pmjcxa.qwfbnk(6462), seed);
                            step = 9;
                            break;
                        case 120:
                            result.Substring(pmjcxb.qwfbnn(0), result.Length - pmjcxb.qwfbnn(1));
                            step = 8;
                            break;
                        case 121:
                            return pmjcxb.qwfbnn(0) != 0;
                        default:
                            step = pmjcxb.qwfbnn(12);
                            break;
                    }
                }
            }
            return pmjcqd.qkopmv(seed, key, context, out result);
        }
    }
}
