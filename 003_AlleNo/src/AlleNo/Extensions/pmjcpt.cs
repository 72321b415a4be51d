/*
 * Trims a 64-bit seed, may XOR it, and passes it with the unchanged key and context to
 * pmjcpu.yifcfu, the next link in a chain of methods shaped the same way. Two switch loops do the
 * work, and each XORs its state with a pmjcxb.qwfbnn lookup before every dispatch. The first loop
 * decides whether the seed goes straight on. Otherwise the second loop runs and either lets the
 * call proceed or returns early, which ends the chain here.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcpt
    {

        internal static bool lqqcpo(ulong seed, string key, pmjcve context, out string result)
        {
            var hashCode = default(int);
            result = null;
            // The lookup is widened through long, so a negative value becomes a divisor near 2^64
            // that leaves smaller seeds unchanged. A lookup of 0 would throw
            // DivideByZeroException.
            seed %= (ulong)(long)pmjcxb.qwfbnn(681);
            var forward = false;
            var scanning = true;
            var state = pmjcxb.qwfbnn(486);
            while (scanning)
            {
                // Cases store the next state in pre-XOR form. A case that assigns 0 lands on the
                // label equal to the mask itself, since 0 XOR m is m.
                state ^= pmjcxb.qwfbnn(557);
                switch (state)
                {
                    case 110:
                        if (seed % (ulong)(long)pmjcxb.qwfbnn(683) >= (ulong)(long)pmjcxb.qwfbnn(4))
                            scanning = false;
                        else
                            state = 0;
                        break;
                    case 111:
                        if (seed >= (ulong)(long)pmjcxb.qwfbnn(682))
                        {
                            forward = true;
                            scanning = false;
                        }
                        else
                            state = 31;
                        break;
                    case 112:
                        state = 1;
                        break;
                    case 113:
                        seed ^= (ulong)pmjcxb.qwfbnn(595);
                        scanning = false;
                        break;
                    // Any unmatched state reloads the start value, so the next XOR replays the
                    // first dispatch.
                    default:
                        state = pmjcxb.qwfbnn(486);
                        break;
                }
            }
            if (!forward)
            {
                var remainder = seed % (ulong)(long)pmjcxb.qwfbnn(684);
                var step = IronXL.Formatting.ConditionalFormattingRule.karrbg(68);
                while (!forward)
                {
                    step ^= pmjcxb.qwfbnn(32);
                    switch (step)
                    {
                        case -108:
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hashCode.ToString() + pmjcxa.qwfbnk(5679))) >= pmjcxb.qwfbnn(6))
                                forward = true;
                            else
                                step = -6;
                            break;
                        case -107:
                            result.Substring(pmjcxb.qwfbnn(0), result.Length - pmjcxb.qwfbnn(1));
                            step = -11;
                            break;
                        case -106:
                            result = string.Format(pmjcxa.qwfbnk(5840), seed);
                            step = -7;
                            break;
                        case -105:
                            step = IronXL.Formatting.ConditionalFormattingRule.karrbg(75);
                            break;
                        case -104:
                            hashCode = remainder.ToString(pmjcxa.qwfbnk(5831)).GetHashCode();
                            step = -8;
                            break;
                        case -103:
                            // Returning here skips pmjcpu.yifcfu, so result keeps what this loop
                            // stored: null or the formatted seed.
                            return pmjcxb.qwfbnn(0) != 0;
                        default:
                            step = IronXL.Formatting.ConditionalFormattingRule.karrbg(68);
                            break;
                    }
                }
            }
            return pmjcpu.yifcfu(seed, key, context, out result);
        }
    }
}
