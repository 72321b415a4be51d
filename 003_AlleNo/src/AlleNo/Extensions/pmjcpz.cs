/*
 * Seventh link: reduces the seed, then a first XOR-dispatched loop either flags it, XORs it, or
 * passes it on as is. When no flag is set, a second loop runs that either sets the flag or returns
 * early. Once flagged, the seed goes with key and context to pmjcqa.fuicub. The start values come
 * from pmjcvo.yqlekq and pmjcwe.frqdxc, and both masks from pmjcxb.qwfbnn.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcpz
    {

        internal static bool hdjosy(ulong seed, string key, pmjcve context, out string result)
        {
            // Initialized here so the length check has a value even if it runs before hashing.
            var hashCode = default(int);
            result = null;
            seed %= (ulong)(long)pmjcxb.qwfbnn(708);
            var forward = false;
            var scanning = true;
            var state = pmjcvo.yqlekq(78);
            while (scanning)
            {
                // The mask pmjcxb.qwfbnn(35) is XORed in on every pass, so each stored state must
                // be a label value XORed with it.
                state ^= pmjcxb.qwfbnn(35);
                switch (state)
                {
                    case -118:
                        if (seed >= (ulong)(long)pmjcxb.qwfbnn(709))
                        {
                            forward = true;
                            scanning = false;
                        }
                        else
                            state = -1;
                        break;
                    case -117:
                        if (seed % (ulong)(long)pmjcxb.qwfbnn(114) >= (ulong)(long)pmjcxb.qwfbnn(41))
                            scanning = false;
                        else
                            state = -7;
                        break;
                    case -116:
                        state = IronXL.Formatting.ConditionalFormattingRule.karrbg(76);
                        break;
                    case -115:
                        seed ^= (ulong)pmjcxb.qwfbnn(710);
                        scanning = false;
                        break;
                    // Unknown states return to the starting state instead of leaving the loop.
                    default:
                        state = pmjcvo.yqlekq(78);
                        break;
                }
            }
            if (!forward)
            {
                var remainder = seed % (ulong)(long)pmjcxb.qwfbnn(637);
                var step = pmjcwe.frqdxc(114);
                while (!forward)
                {
                    step ^= pmjcxb.qwfbnn(33);
                    switch (step)
                    {
                        case -114:
                            // Formats the reduced seed into a lookup template. This string
                            // survives only if the loop later returns early.
                            result = string.Format(pmjcxa.qwfbnk(6468), seed);
                            step = IronXL.Formatting.ConditionalFormattingRule.karrbg(74);
                            break;
                        case -113:
                            result.Substring(pmjcxb.qwfbnn(0), result.Length - pmjcxb.qwfbnn(1));
                            step = -32;
                            break;
                        case -112:
                            step = -29;
                            break;
                        case -111:
                            hashCode = remainder.ToString(pmjcxa.qwfbnk(6523)).GetHashCode();
                            step = -31;
                            break;
                        case -110:
                            // Passing this length test is the only way the second loop lets
                            // control reach pmjcqa.fuicub.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hashCode.ToString() + pmjcxa.qwfbnk(6521))) >= pmjcxb.qwfbnn(6))
                                forward = true;
                            else
                                step = -3;
                            break;
                        case -109:
                            return pmjcxb.qwfbnn(0) != 0;
                        default:
                            step = pmjcwe.frqdxc(114);
                            break;
                    }
                }
            }
            return pmjcqa.fuicub(seed, key, context, out result);
        }
    }
}
