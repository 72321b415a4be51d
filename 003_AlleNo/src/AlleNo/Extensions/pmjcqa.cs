/*
 * Eighth link: trims the seed with its own modulus, optionally XORs it, and forwards it with key
 * and context unchanged to pmjcqb.fhaxsk. Its first loop uses the same start value and mask as
 * pmjcpt.lqqcpo, pmjcxb.qwfbnn(486) and pmjcxb.qwfbnn(557), but arranges its labels differently.
 * The second loop starts from IronXL.Formatting.ConditionalFormattingRule.karrbg(71) and masks
 * with pmjcxb.qwfbnn(883).
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcqa
    {

        internal static bool fuicub(ulong seed, string key, pmjcve context, out string result)
        {
            var hashCode = default(int);
            result = null;
            // If the lookup were 256, a seed of 1000 would become 232. The loops below see only
            // this reduced value.
            seed %= (ulong)(long)pmjcxb.qwfbnn(711);
            var forward = false;
            var scanning = true;
            var state = pmjcxb.qwfbnn(486);
            while (scanning)
            {
                state ^= pmjcxb.qwfbnn(557);
                switch (state)
                {
                    case 111:
                        // Flagging here sends the seed on exactly as reduced, with no XOR.
                        if (seed >= (ulong)(long)pmjcxb.qwfbnn(712))
                        {
                            forward = true;
                            scanning = false;
                        }
                        else
                            state = 0;
                        break;
                    case 112:
                        state = pmjcxb.qwfbnn(1);
                        break;
                    case 113:
                        // Stopping on a high remainder without setting the flag still sends
                        // control into the second loop below.
                        if (seed % (ulong)(long)pmjcxb.qwfbnn(713) >= (ulong)(long)pmjcxb.qwfbnn(46))
                            scanning = false;
                        else
                            state = 3;
                        break;
                    case 114:
                        seed ^= (ulong)pmjcxb.qwfbnn(714);
                        scanning = false;
                        break;
                    default:
                        state = pmjcxb.qwfbnn(486);
                        break;
                }
            }
            if (!forward)
            {
                // Used once, by the hashing case, which needs it only as text.
                var remainder = seed % (ulong)(long)pmjcxb.qwfbnn(715);
                var step = IronXL.Formatting.ConditionalFormattingRule.karrbg(71);
                while (!forward)
                {
                    step ^= pmjcxb.qwfbnn(883);
                    switch (step)
                    {
                        case -108:
                            result = string.Format(pmjcxa.qwfbnk(6498), seed);
                            step = IronXL.Formatting.ConditionalFormattingRule.karrbg(75);
                            break;
                        case -107:
                            step = -8;
                            break;
                        case -106:
                            result.Substring(pmjcxb.qwfbnn(0), result.Length - pmjcxb.qwfbnn(1));
                            step = -12;
                            break;
                        case -105:
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hashCode.ToString() + pmjcxa.qwfbnk(6417))) >= pmjcxb.qwfbnn(6))
                                forward = true;
                            else
                                step = -7;
                            break;
                        case -104:
                            hashCode = remainder.ToString(pmjcxa.qwfbnk(6426)).GetHashCode();
                            step = -6;
                            break;
                        case -103:
                            // Compares the lookup with 0, so the early result is false when
                            // pmjcxb.qwfbnn(0) returns 0 and true otherwise.
                            return pmjcxb.qwfbnn(0) != 0;
                        default:
                            step = IronXL.Formatting.ConditionalFormattingRule.karrbg(71);
                            break;
                    }
                }
            }
            // Forwarding replaces result with whatever pmjcqb.fhaxsk writes to its out parameter.
            return pmjcqb.fhaxsk(seed, key, context, out result);
        }
    }
}
