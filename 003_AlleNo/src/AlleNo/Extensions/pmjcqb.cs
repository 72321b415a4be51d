/*
 * Ninth link: cuts the seed down and passes it through a flag-or-XOR loop. If the seed is not
 * flagged, a second loop hashes a formatted remainder and tests a string length. The seed then
 * goes with the same key and context to pmjcqc.aklmbu. Both loops take their start and mask values
 * from pmjcxb.qwfbnn and pmjcvo.yqlekq lookups and XOR before each switch.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcqb
    {

        internal static bool fhaxsk(ulong seed, string key, pmjcve context, out string result)
        {
            var hashCode = default(int);
            result = null;
            seed %= (ulong)(long)pmjcxb.qwfbnn(716);
            var forward = false;
            var scanning = true;
            var state = pmjcxb.qwfbnn(7);
            while (scanning)
            {
                state ^= pmjcxb.qwfbnn(989);
                switch (state)
                {
                    case 116:
                        // The threshold here reuses pmjcxb.qwfbnn(714), the same lookup
                        // pmjcqa.fuicub XORs its seed with.
                        if (seed >= (ulong)(long)pmjcxb.qwfbnn(714))
                        {
                            forward = true;
                            scanning = false;
                        }
                        else
                            state = pmjcxb.qwfbnn(8);
                        break;
                    case 117:
                        if (seed % (ulong)(long)pmjcxb.qwfbnn(717) >= (ulong)(long)pmjcxb.qwfbnn(4))
                            scanning = false;
                        else
                            state = 7;
                        break;
                    case 118:
                        state = 6;
                        break;
                    case 119:
                        // The XOR value is cast from int without going through long. For an int
                        // this gives the same sign-extended ulong as the widened form.
                        seed ^= (ulong)pmjcxb.qwfbnn(718);
                        scanning = false;
                        break;
                    default:
                        state = pmjcxb.qwfbnn(7);
                        break;
                }
            }
            if (!forward)
            {
                var remainder = seed % (ulong)(long)pmjcxb.qwfbnn(719);
                var step = pmjcvo.yqlekq(81);
                while (!forward)
                {
                    step ^= pmjcxb.qwfbnn(35);
                    switch (step)
                    {
                        case -112:
                            // This is the only assignment to hashCode after its default of 0.
                            hashCode = remainder.ToString(pmjcxa.qwfbnk(6424)).GetHashCode();
                            step = -27;
                            break;
                        case -111:
                            // A length of at least pmjcxb.qwfbnn(6) sets forward and ends the
                            // loop. Shorter text sends the dispatch elsewhere.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hashCode.ToString() + pmjcxa.qwfbnk(6430))) >= pmjcxb.qwfbnn(6))
                                forward = true;
                            else
                                step = pmjcwe.frqdxc(112);
                            break;
                        case -110:
                            step = -26;
                            break;
                        case -109:
                            result = string.Format(pmjcxa.qwfbnk(6400), seed);
                            step = -32;
                            break;
                        case -108:
                            result.Substring(pmjcxb.qwfbnn(0), result.Length - pmjcxb.qwfbnn(1));
                            step = -31;
                            break;
                        case -107:
                            // Stops without calling pmjcqc.aklmbu.
                            return pmjcxb.qwfbnn(0) != 0;
                        default:
                            step = pmjcvo.yqlekq(81);
                            break;
                    }
                }
            }
            // seed here is the reduced value, XORed only if the first loop went through that case.
            return pmjcqc.aklmbu(seed, key, context, out result);
        }
    }
}
