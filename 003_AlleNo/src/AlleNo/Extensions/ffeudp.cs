/*
 * Continues the chain toward ffeudq.uuhsyf with the same two-loop shape as the earlier stages. It
 * uses its own lookups 155 to 158, a remainder bound of ffeupq.oktnyn(52) and a forwarding
 * threshold of ffeupq.oktnyn(60). Forwarding sends the reduced value on unchanged, the mix path
 * alters it by XOR first, and the second loop may instead end the call with a constant flag.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeudp
    {
        internal static bool andnsx(ulong value, string text, ffeunr extra, out string result)
        {
            result = null;
            int hash = 0;
            value %= (ulong)ffeupq.oktnyn(155);
            bool forward = false;
            bool mix = false;
            bool running = true;
            // The loop is seeded from ffeubq.cmdtyh(71) and reseeded from it on any unmatched
            // state.
            int state = ffeubq.cmdtyh(71);
            while (running)
            {
                state ^= ffeupq.oktnyn(1089);
                switch (state)
                {
                    case -108:
                        // The remainder here uses divisor ffeupq.oktnyn(156), which is a different
                        // lookup from the reduction divisor ffeupq.oktnyn(155).
                        if (value % (ulong)ffeupq.oktnyn(156) >= (ulong)ffeupq.oktnyn(52))
                            running = false;
                        else
                            state = ffeupc.nbaebc(97);
                        break;
                    case -107:
                        state = -5;
                        break;
                    case -106:
                        // Reduction happens before this check, so the value compared is value %
                        // ffeupq.oktnyn(155), not the caller's input.
                        if (value >= (ulong)ffeupq.oktnyn(60))
                        {
                            forward = true;
                            running = false;
                        }
                        else
                            state = -6;
                        break;
                    case -105:
                        mix = true;
                        running = false;
                        break;
                    default:
                        state = ffeubq.cmdtyh(71);
                        break;
                }
            }
            if (!forward)
            {
                if (mix)
                    value ^= (ulong)ffeupq.oktnyn(157);
                ulong remainder = value % (ulong)ffeupq.oktnyn(158);
                int step = ffeupc.nbaebc(86);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(37);
                    switch (step)
                    {
                        case -114:
                            result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1));
                            step = -32;
                            break;
                        case -113:
                            // The format comes from ffeupp.oktnyk(31878). Changing it changes the
                            // hash, and with it the length test that decides forwarding.
                            hash = remainder.ToString(ffeupp.oktnyk(31878)).GetHashCode();
                            step = -29;
                            break;
                        case -112:
                            if (System.Linq.Enumerable.Count<char>((hash.ToString() + ffeupp.oktnyk(31876)).ToArray<char>()) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = ffeupc.nbaebc(79);
                            break;
                        case -111:
                            // result is assigned here, but if the loop later forwards, the out
                            // result of the chained call replaces it.
                            result = string.Format(ffeupp.oktnyk(31885), value);
                            step = -3;
                            break;
                        case -110:
                            step = -31;
                            break;
                        case -109:
                            // Leaving through this return skips ffeudq and every later stage.
                            return ffeupq.oktnyn(0) != 0;
                        default:
                            step = ffeupc.nbaebc(86);
                            break;
                    }
                }
            }
            return ffeudq.uuhsyf(value, text, extra, out result);
        }
    }
}
