/*
 * Fourth link: narrows the seed with its own modulus, optionally XORs it, and hands it with the
 * unchanged key and context to pmjcpx.kjvids. The first loop masks its state with one lookup and
 * the second loop with another. Because of this, the same label number in the two loops need not
 * be reached the same way. If the second loop returns, the chain stops and the caller gets this
 * method's result instead of a forwarded one.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcpw
    {

        internal static bool wvrhcs(ulong seed, string key, pmjcve context, out string result)
        {
            var hashCode = default(int);
            result = null;
            seed %= (ulong)(long)pmjcxb.qwfbnn(693);
            var forward = false;
            var scanning = true;
            var state = pmjcwe.frqdxc(114);
            while (scanning)
            {
                state ^= pmjcxb.qwfbnn(33);
                switch (state)
                {
                    case -112:
                        state = pmjcvo.yqlekq(83);
                        break;
                    case -111:
                        // A seed at or above this threshold, measured after the modulus, skips the
                        // second loop entirely.
                        if (seed >= (ulong)(long)pmjcxb.qwfbnn(694))
                        {
                            forward = true;
                            scanning = false;
                        }
                        else
                            state = -31;
                        break;
                    case -110:
                        // Below the bound, the loop carries on instead of stopping here.
                        if (seed % (ulong)(long)pmjcxb.qwfbnn(695) >= (ulong)(long)pmjcxb.qwfbnn(4))
                            scanning = false;
                        else
                            state = -32;
                        break;
                    case -109:
                        seed ^= (ulong)pmjcxb.qwfbnn(696);
                        scanning = false;
                        break;
                    default:
                        state = pmjcwe.frqdxc(114);
                        break;
                }
            }
            if (!forward)
            {
                var remainder = seed % (ulong)(long)pmjcxb.qwfbnn(697);
                var step = pmjcwe.frqdxc(111);
                while (!forward)
                {
                    // Each pass XORs before matching, so the values stored in step are the
                    // pre-mask forms of the labels below.
                    step ^= pmjcxb.qwfbnn(1020);
                    switch (step)
                    {
                        case -110:
                            result.Substring(pmjcxb.qwfbnn(0), result.Length - pmjcxb.qwfbnn(1));
                            step = -30;
                            break;
                        case -109:
                            step = -26;
                            break;
                        case -108:
                            result = string.Format(pmjcxa.qwfbnk(5785), seed);
                            step = -25;
                            break;
                        case -107:
                            hashCode = remainder.ToString(pmjcxa.qwfbnk(5768)).GetHashCode();
                            step = -29;
                            break;
                        case -106:
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hashCode.ToString() + pmjcxa.qwfbnk(5774))) >= pmjcxb.qwfbnn(6))
                                forward = true;
                            else
                                step = -31;
                            break;
                        case -105:
                            // Whether this early exit reports true depends only on the lookup
                            // pmjcxb.qwfbnn(0), not on the seed.
                            return pmjcxb.qwfbnn(0) != 0;
                        default:
                            step = pmjcwe.frqdxc(111);
                            break;
                    }
                }
            }
            // Reached only once forward is true, set either by the threshold test or by the length
            // check.
            return pmjcpx.kjvids(seed, key, context, out result);
        }
    }
}
