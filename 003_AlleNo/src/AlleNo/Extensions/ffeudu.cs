/*
 * Carries the chained value check one stage further, to ffeudv.bxviwe. Its reduction, threshold,
 * remainder test and XOR are drawn from lookups 178 to 182. The first loop is keyed by
 * ffeupq.oktnyn(39). The second loop is keyed by ffeupq.oktnyn(1021) and seeded from
 * ffeupc.nbaebc(79).
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeudu
    {
        internal static bool lctubk(ulong value, string text, ffeunr extra, out string result)
        {
            result = null;
            int hash = 0;
            value %= (ulong)ffeupq.oktnyn(178);
            bool forward = false;
            bool mix = false;
            bool running = true;
            // The loop is seeded with ffeupq.oktnyn(1034) and reset to it when no label matches.
            int state = ffeupq.oktnyn(1034);
            while (running)
            {
                state ^= ffeupq.oktnyn(39);
                switch (state)
                {
                    case 109:
                        if (value >= (ulong)ffeupq.oktnyn(179))
                        {
                            forward = true;
                            running = false;
                        }
                        else
                            state = 27;
                        break;
                    case 110:
                        state = 26;
                        break;
                    case 111:
                        // The bound ffeupq.oktnyn(32) here matches the bound used by the two
                        // previous stages.
                        if (value % (ulong)ffeupq.oktnyn(180) >= (ulong)ffeupq.oktnyn(32))
                            running = false;
                        else
                            state = 4;
                        break;
                    case 112:
                        mix = true;
                        running = false;
                        break;
                    default:
                        state = ffeupq.oktnyn(1034);
                        break;
                }
            }
            if (!forward)
            {
                if (mix)
                    value ^= (ulong)ffeupq.oktnyn(181);
                // remainder is fixed for the rest of the method, because no later label changes
                // value.
                ulong remainder = value % (ulong)ffeupq.oktnyn(182);
                int step = ffeupc.nbaebc(79);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(1021);
                    switch (step)
                    {
                        case -109:
                            step = -26;
                            break;
                        case -108:
                            result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1));
                            step = -19;
                            break;
                        case -107:
                            // Only a long enough string sets forward; otherwise the loop keeps
                            // stepping.
                            if (System.Linq.Enumerable.Count<char>((hash.ToString() + ffeupp.oktnyk(25127)).ToArray<char>()) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = -29;
                            break;
                        case -106:
                            result = string.Format(ffeupp.oktnyk(25128), value);
                            step = -31;
                            break;
                        case -105:
                            hash = remainder.ToString(ffeupp.oktnyk(25183)).GetHashCode();
                            // After hashing, the next state comes from ffeuoa.dpyrwh(109).
                            step = ffeuoa.dpyrwh(109);
                            break;
                        case -104:
                            // This is an early return, so ffeudv never runs for this input.
                            return ffeupq.oktnyn(0) != 0;
                        default:
                            step = ffeupc.nbaebc(79);
                            break;
                    }
                }
            }
            // The callee assigns result, replacing anything written above.
            return ffeudv.bxviwe(value, text, extra, out result);
        }
    }
}
