/*
 * Fifth link: applies a modulus to the seed, uses two XOR-dispatched loops to decide whether to
 * XOR it or stop early, and forwards it with key and context to pmjcpy.gcnnfx. The first loop
 * starts from pmjcxb.qwfbnn(5) and masks with pmjcxb.qwfbnn(989). The second starts from
 * IronXL.Formatting.ConditionalFormattingRule.karrbg(75). Seed, forward and result are the only
 * values carried between the loops and the next call.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcpx
    {

        internal static bool kjvids(ulong seed, string key, pmjcve context, out string result)
        {
            // Read only in the length check. It holds 0 until the hashing case runs.
            var hashCode = default(int);
            result = null;
            seed %= (ulong)(long)pmjcxb.qwfbnn(698);
            var forward = false;
            var scanning = true;
            var state = pmjcxb.qwfbnn(5);
            while (scanning)
            {
                state ^= pmjcxb.qwfbnn(989);
                switch (state)
                {
                    case 114:
                        if (seed >= (ulong)(long)pmjcxb.qwfbnn(699))
                        {
                            forward = true;
                            scanning = false;
                        }
                        else
                            state = 4;
                        break;
                    case 115:
                        state = 3;
                        break;
                    case 116:
                        // The remainder here uses a different modulus from the one already
                        // applied, so both lookups shape the outcome.
                        if (seed % (ulong)(long)pmjcxb.qwfbnn(700) >= (ulong)(long)pmjcxb.qwfbnn(5))
                            scanning = false;
                        else
                            state = 5;
                        break;
                    case 117:
                        seed ^= (ulong)pmjcxb.qwfbnn(701);
                        scanning = false;
                        break;
                    default:
                        state = pmjcxb.qwfbnn(5);
                        break;
                }
            }
            if (!forward)
            {
                var remainder = seed % (ulong)(long)pmjcxb.qwfbnn(702);
                var step = IronXL.Formatting.ConditionalFormattingRule.karrbg(75);
                while (!forward)
                {
                    step ^= pmjcxb.qwfbnn(1084);
                    switch (step)
                    {
                        case -110:
                            step = -4;
                            break;
                        case -109:
                            result.Substring(pmjcxb.qwfbnn(0), result.Length - pmjcxb.qwfbnn(1));
                            step = -7;
                            break;
                        case -108:
                            // With hashCode still 0, the tested text is "0" plus the suffix, one
                            // character longer than the suffix.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hashCode.ToString() + pmjcxa.qwfbnk(5815))) >= pmjcxb.qwfbnn(6))
                                forward = true;
                            else
                                step = -8;
                            break;
                        case -107:
                            hashCode = remainder.ToString(pmjcxa.qwfbnk(5816)).GetHashCode();
                            step = -6;
                            break;
                        case -106:
                            result = string.Format(pmjcxa.qwfbnk(5822), seed);
                            step = -3;
                            break;
                        case -105:
                            // An early return leaves result as this loop set it, which is null
                            // unless the formatting case ran first.
                            return pmjcxb.qwfbnn(0) != 0;
                        default:
                            step = IronXL.Formatting.ConditionalFormattingRule.karrbg(75);
                            break;
                    }
                }
            }
            // key and context reach this call exactly as they arrived, because nothing above reads
            // them.
            return pmjcpy.gcnnfx(seed, key, context, out result);
        }
    }
}
