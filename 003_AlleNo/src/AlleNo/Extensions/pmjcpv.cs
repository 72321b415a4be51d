/*
 * Third link: reduces the incoming seed by a pmjcxb.qwfbnn modulus, runs it through the same
 * two-loop decision, and passes it with key and context to pmjcpw.wvrhcs. Both loops reach their
 * labels by XORing with pmjcxb.qwfbnn(32). The start states come from pmjcwe.frqdxc and
 * pmjcxb.qwfbnn. Only the seed and the out string change along the way, and this method never
 * reads the key or the context.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcpv
    {

        internal static bool ubynph(ulong seed, string key, pmjcve context, out string result)
        {
            var hashCode = default(int);
            result = null;
            seed %= (ulong)(long)pmjcxb.qwfbnn(690);
            var forward = false;
            var scanning = true;
            var state = pmjcwe.frqdxc(114);
            while (scanning)
            {
                state ^= pmjcxb.qwfbnn(32);
                switch (state)
                {
                    case -116:
                        // Ends the loop without touching the seed when its remainder reaches the
                        // bound. Otherwise dispatch continues.
                        if (seed % (ulong)(long)pmjcxb.qwfbnn(675) >= (ulong)(long)pmjcxb.qwfbnn(6))
                            scanning = false;
                        else
                            state = -29;
                        break;
                    case -115:
                        state = pmjcvo.yqlekq(79);
                        break;
                    case -114:
                        if (seed >= (ulong)(long)pmjcxb.qwfbnn(691))
                        {
                            forward = true;
                            scanning = false;
                        }
                        else
                            state = -32;
                        break;
                    case -113:
                        // The int is cast straight to ulong, so a negative lookup sign-extends and
                        // also flips the seed's upper 32 bits.
                        seed ^= (ulong)pmjcxb.qwfbnn(692);
                        scanning = false;
                        break;
                    default:
                        state = pmjcwe.frqdxc(114);
                        break;
                }
            }
            if (!forward)
            {
                // Computed from the seed after any XOR, and passed to the hashing case only as
                // formatted text.
                var remainder = seed % (ulong)(long)pmjcxb.qwfbnn(475);
                var step = pmjcxb.qwfbnn(655);
                while (!forward)
                {
                    step ^= pmjcxb.qwfbnn(32);
                    switch (step)
                    {
                        case 112:
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hashCode.ToString() + pmjcxa.qwfbnk(5859))) >= pmjcxb.qwfbnn(6))
                                forward = true;
                            else
                                step = 29;
                            break;
                        case 113:
                            result = string.Format(pmjcxa.qwfbnk(5860), seed);
                            step = 24;
                            break;
                        case 114:
                            step = 30;
                            break;
                        case 115:
                            // On .NET Core and later, string hash codes are randomized per
                            // process. This value, and the length check built on it, can therefore
                            // vary between runs there.
                            hashCode = remainder.ToString(pmjcxa.qwfbnk(5787)).GetHashCode();
                            step = 28;
                            break;
                        case 116:
                            result.Substring(pmjcxb.qwfbnn(0), result.Length - pmjcxb.qwfbnn(1));
                            step = 25;
                            break;
                        case 117:
                            return pmjcxb.qwfbnn(0) != 0;
                        default:
                            step = pmjcxb.qwfbnn(655);
                            break;
                    }
                }
            }
            return pmjcpw.wvrhcs(seed, key, context, out result);
        }
    }
}
