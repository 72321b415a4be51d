/*
 * Second link of the chain: takes the seed passed on by pmjcpt.lqqcpo, reduces it by its own
 * modulus, may XOR it, and forwards it with key and context untouched to pmjcpv.ubynph. All state
 * is held in locals, and the two loops share seed, forward and result. A first XOR-dispatched loop
 * either flags the seed as ready or ends, possibly after an XOR. A second loop, entered only when
 * the flag is not set, either sets the flag or returns early.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcpu
    {

        internal static bool yifcfu(ulong seed, string key, pmjcve context, out string result)
        {
            // Remains 0 until the hashing case runs. 0 formats as "0", so a length check made
            // before hashing counts one character plus the suffix.
            var hashCode = default(int);
            result = null;
            seed %= (ulong)(long)pmjcxb.qwfbnn(685);
            var forward = false;
            var scanning = true;
            var state = pmjcxb.qwfbnn(1061);
            while (scanning)
            {
                state ^= pmjcxb.qwfbnn(883);
                switch (state)
                {
                    case 112:
                        if (seed % (ulong)(long)pmjcxb.qwfbnn(687) >= (ulong)(long)pmjcxb.qwfbnn(20))
                            scanning = false;
                        else
                            state = 30;
                        break;
                    case 113:
                        if (seed >= (ulong)(long)pmjcxb.qwfbnn(686))
                        {
                            forward = true;
                            scanning = false;
                        }
                        else
                            state = pmjcxb.qwfbnn(480);
                        break;
                    case 114:
                        state = 31;
                        break;
                    case 115:
                        seed ^= (ulong)pmjcxb.qwfbnn(688);
                        scanning = false;
                        break;
                    default:
                        state = pmjcxb.qwfbnn(1061);
                        break;
                }
            }
            // Both ways the first loop can set forward also end it at once, so a flagged seed
            // never reaches the XOR case.
            if (!forward)
            {
                var remainder = seed % (ulong)(long)pmjcxb.qwfbnn(689);
                var step = pmjcvo.yqlekq(73);
                while (!forward)
                {
                    step ^= pmjcxb.qwfbnn(32);
                    switch (step)
                    {
                        case -109:
                            // Counting the character array gives the string length. A negative
                            // hash adds a sign character.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hashCode.ToString() + pmjcxa.qwfbnk(5829))) >= pmjcxb.qwfbnn(6))
                                forward = true;
                            else
                                step = IronXL.Formatting.ConditionalFormattingRule.karrbg(76);
                            break;
                        case -108:
                            result = string.Format(pmjcxa.qwfbnk(5838), seed);
                            step = -5;
                            break;
                        case -107:
                            step = -7;
                            break;
                        case -106:
                            hashCode = remainder.ToString(pmjcxa.qwfbnk(5885)).GetHashCode();
                            step = -1;
                            break;
                        case -105:
                            result.Substring(pmjcxb.qwfbnn(0), result.Length - pmjcxb.qwfbnn(1));
                            step = -12;
                            break;
                        case -104:
                            return pmjcxb.qwfbnn(0) != 0;
                        default:
                            step = pmjcvo.yqlekq(73);
                            break;
                    }
                }
            }
            // The out argument here replaces any string the second loop built, so the caller sees
            // what pmjcpv.ubynph assigns.
            return pmjcpv.ubynph(seed, key, context, out result);
        }
    }
}
