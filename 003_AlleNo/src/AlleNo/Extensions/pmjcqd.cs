/*
 * Eleventh link: narrows the seed, may XOR it, and hands it with the unchanged key and context to
 * pmjcqe.gkebiq. The first loop starts from pmjcxb.qwfbnn(1) and masks with pmjcxb.qwfbnn(989).
 * The second starts from pmjcxb.qwfbnn(4) and masks with pmjcxb.qwfbnn(1020). The second loop runs
 * only if the first did not set forward, and it exits either when forward becomes true or by an
 * early return.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcqd
    {

        internal static bool qkopmv(ulong seed, string key, pmjcve context, out string result)
        {
            var hashCode = default(int);
            result = null;
            // Whatever the previous link passed on, the value from here on is below this divisor
            // when the divisor is positive.
            seed %= (ulong)(long)pmjcxb.qwfbnn(725);
            var forward = false;
            var scanning = true;
            var state = pmjcxb.qwfbnn(1);
            while (scanning)
            {
                state ^= pmjcxb.qwfbnn(989);
                switch (state)
                {
                    // Only redirects: it stores 0, so the next pass matches the label equal to
                    // pmjcxb.qwfbnn(989).
                    case 112:
                        state = 0;
                        break;
                    case 113:
                        if (seed >= (ulong)(long)pmjcxb.qwfbnn(726))
                        {
                            forward = true;
                            scanning = false;
                        }
                        else
                            state = pmjcxb.qwfbnn(5);
                        break;
                    case 114:
                        if (seed % (ulong)(long)pmjcxb.qwfbnn(655) >= (ulong)(long)pmjcxb.qwfbnn(46))
                            scanning = false;
                        else
                            state = 3;
                        break;
                    case 115:
                        // The one place the seed changes after the modulus. The loop ends at once,
                        // so this happens at most once per call.
                        seed ^= (ulong)pmjcxb.qwfbnn(727);
                        scanning = false;
                        break;
                    default:
                        state = pmjcxb.qwfbnn(1);
                        break;
                }
            }
            if (!forward)
            {
                var remainder = seed % (ulong)(long)pmjcxb.qwfbnn(617);
                var step = pmjcxb.qwfbnn(4);
                while (!forward)
                {
                    step ^= pmjcxb.qwfbnn(1020);
                    switch (step)
                    {
                        case 111:
                            result.Substring(pmjcxb.qwfbnn(0), result.Length - pmjcxb.qwfbnn(1));
                            step = pmjcxb.qwfbnn(1);
                            break;
                        case 112:
                            // hashCode.ToString() uses the current culture, so the sign of a
                            // negative hash follows that culture.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hashCode.ToString() + pmjcxa.qwfbnk(6445))) >= pmjcxb.qwfbnn(6))
                                forward = true;
                            else
                                step = 4;
                            break;
                        case 113:
                            result = string.Format(pmjcxa.qwfbnk(6614), seed);
                            step = 26;
                            break;
                        case 114:
                            step = 7;
                            break;
                        case 115:
                            hashCode = remainder.ToString(pmjcxa.qwfbnk(6598)).GetHashCode();
                            step = 5;
                            break;
                        case 116:
                            // Leaves before the chain reaches pmjcqe.gkebiq.
                            return pmjcxb.qwfbnn(0) != 0;
                        default:
                            step = pmjcxb.qwfbnn(4);
                            break;
                    }
                }
            }
            return pmjcqe.gkebiq(seed, key, context, out result);
        }
    }
}
