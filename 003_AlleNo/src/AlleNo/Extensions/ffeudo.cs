/*
 * Performs the next test in the value chain and ends in a call to ffeudp.andnsx, unless its second
 * loop returns first. value is cut to value % ffeupq.oktnyn(150) and checked against
 * ffeupq.oktnyn(151). On the mix path, it is XORed with ffeupq.oktnyn(153) before the remainder
 * and hash are computed. No fields are read or written; all state lives in locals.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeudo
    {
        internal static bool fnknan(ulong value, string text, ffeunr extra, out string result)
        {
            result = null;
            int hash = 0;
            value %= (ulong)ffeupq.oktnyn(150);
            bool forward = false;
            bool mix = false;
            bool running = true;
            int state = ffeupq.oktnyn(1061);
            while (running)
            {
                // The state is re-XORed with ffeupq.oktnyn(559) on each pass, so a case that
                // assigns 29, 31 or 30 is naming a later label before that XOR.
                state ^= ffeupq.oktnyn(559);
                switch (state)
                {
                    case 108:
                        state = 29;
                        break;
                    case 109:
                        if (value >= (ulong)ffeupq.oktnyn(151))
                        {
                            forward = true;
                            running = false;
                        }
                        else
                            state = 31;
                        break;
                    case 110:
                        // The lower bound here is ffeupq.oktnyn(7). A remainder below it moves to
                        // another state instead of ending the loop.
                        if (value % (ulong)ffeupq.oktnyn(152) >= (ulong)ffeupq.oktnyn(7))
                            running = false;
                        else
                            state = 30;
                        break;
                    case 111:
                        mix = true;
                        running = false;
                        break;
                    default:
                        state = ffeupq.oktnyn(1061);
                        break;
                }
            }
            if (!forward)
            {
                if (mix)
                    value ^= (ulong)ffeupq.oktnyn(153);
                // ffeupq.oktnyn(154) is the divisor here, and a zero lookup would throw just as it
                // would in the first reduction.
                ulong remainder = value % (ulong)ffeupq.oktnyn(154);
                int step = ffeuoa.dpyrwh(107);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(1021);
                    switch (step)
                    {
                        case -109:
                            hash = remainder.ToString(ffeupp.oktnyk(32067)).GetHashCode();
                            step = -31;
                            break;
                        case -108:
                            // Apart from the return below, meeting this length threshold is the
                            // only normal way out of the loop.
                            if (System.Linq.Enumerable.Count<char>((hash.ToString() + ffeupp.oktnyk(32065)).ToArray<char>()) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = -32;
                            break;
                        case -107:
                            result = string.Format(ffeupp.oktnyk(32073), value);
                            step = -30;
                            break;
                        case -106:
                            step = ffeuoa.dpyrwh(117);
                            break;
                        case -105:
                            result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1));
                            step = -19;
                            break;
                        case -104:
                            return ffeupq.oktnyn(0) != 0;
                        default:
                            step = ffeuoa.dpyrwh(107);
                            break;
                    }
                }
            }
            // This is reached only with forward set. text and extra arrive here exactly as the
            // caller passed them.
            return ffeudp.andnsx(value, text, extra, out result);
        }
    }
}
