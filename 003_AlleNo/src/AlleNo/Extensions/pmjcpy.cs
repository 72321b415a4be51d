/*
 * Sixth link: reduces the seed passed on by pmjcpx.kjvids with its own modulus and, after the
 * two-loop decision, sends it to pmjcpz.hdjosy with the untouched key and context. Start states
 * come from pmjcvo.yqlekq, and the masks from pmjcxb.qwfbnn(34) and pmjcxb.qwfbnn(582). The method
 * itself writes only locals and the out parameter.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcpy
    {

        internal static bool gcnnfx(ulong seed, string key, pmjcve context, out string result)
        {
            var hashCode = default(int);
            result = null;
            // With a positive lookup, reducing first keeps the seed below the divisor, so the
            // threshold test further down compares a bounded value.
            seed %= (ulong)(long)pmjcxb.qwfbnn(703);
            var forward = false;
            var scanning = true;
            var state = pmjcvo.yqlekq(85);
            while (scanning)
            {
                state ^= pmjcxb.qwfbnn(34);
                // Labels run from -114 to -111. Any other masked state falls to default and
                // restarts from the initial value.
                switch (state)
                {
                    case -114:
                        state = -31;
                        break;
                    case -113:
                        if (seed % (ulong)(long)pmjcxb.qwfbnn(705) >= (ulong)(long)pmjcxb.qwfbnn(46))
                            scanning = false;
                        else
                            state = pmjcvo.yqlekq(78);
                        break;
                    case -112:
                        if (seed >= (ulong)(long)pmjcxb.qwfbnn(704))
                        {
                            forward = true;
                            scanning = false;
                        }
                        else
                            state = -32;
                        break;
                    case -111:
                        // Apart from the modulus, this XOR is the only change to the seed, and the
                        // loop ends right after it.
                        seed ^= (ulong)pmjcxb.qwfbnn(706);
                        scanning = false;
                        break;
                    default:
                        state = pmjcvo.yqlekq(85);
                        break;
                }
            }
            if (!forward)
            {
                var remainder = seed % (ulong)(long)pmjcxb.qwfbnn(707);
                var step = pmjcvo.yqlekq(82);
                while (!forward)
                {
                    step ^= pmjcxb.qwfbnn(582);
                    switch (step)
                    {
                        case -111:
                            step = -29;
                            break;
                        case -110:
                            result.Substring(pmjcxb.qwfbnn(0), result.Length - pmjcxb.qwfbnn(1));
                            step = pmjcvo.yqlekq(81);
                            break;
                        case -109:
                            result = string.Format(pmjcxa.qwfbnk(5805), seed);
                            step = -32;
                            break;
                        case -108:
                            // The remainder is formatted with a lookup string before hashing, so
                            // the hash depends on that format as well as on the number.
                            hashCode = remainder.ToString(pmjcxa.qwfbnk(6493)).GetHashCode();
                            step = -25;
                            break;
                        case -107:
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hashCode.ToString() + pmjcxa.qwfbnk(6467))) >= pmjcxb.qwfbnn(6))
                                forward = true;
                            else
                                step = -31;
                            break;
                        case -106:
                            // Ends the chain here, and pmjcpz.hdjosy is not called.
                            return pmjcxb.qwfbnn(0) != 0;
                        default:
                            step = pmjcvo.yqlekq(82);
                            break;
                    }
                }
            }
            return pmjcpz.hdjosy(seed, key, context, out result);
        }
    }
}
