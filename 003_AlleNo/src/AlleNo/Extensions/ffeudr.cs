/*
 * Tests value once more before passing it to ffeuds.cqkhne. Reduction uses ffeupq.oktnyn(164),
 * forwarding needs at least ffeupq.oktnyn(165), and the remainder check compares value %
 * ffeupq.oktnyn(166) with ffeupq.oktnyn(25). Both switch loops here are keyed with
 * ffeupq.oktnyn(1089). The second loop computes a hash from value % ffeupq.oktnyn(168) and ends
 * either by forwarding or by an early return.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeudr
    {
        internal static bool cdwyut(ulong value, string text, ffeunr extra, out string result)
        {
            // Resetting result meets the out-parameter rule on every path, including the early
            // return.
            result = null;
            int hash = 0;
            value %= (ulong)ffeupq.oktnyn(164);
            bool forward = false;
            bool mix = false;
            bool running = true;
            // The seed and the reseed both come from ffeuoa.dpyrwh(109).
            int state = ffeuoa.dpyrwh(109);
            while (running)
            {
                state ^= ffeupq.oktnyn(1089);
                switch (state)
                {
                    case -116:
                        if (value % (ulong)ffeupq.oktnyn(166) >= (ulong)ffeupq.oktnyn(25))
                            running = false;
                        else
                            state = -31;
                        break;
                    case -115:
                        state = -29;
                        break;
                    case -114:
                        if (value >= (ulong)ffeupq.oktnyn(165))
                        {
                            forward = true;
                            running = false;
                        }
                        else
                            state = ffeupc.nbaebc(79);
                        break;
                    case -113:
                        mix = true;
                        running = false;
                        break;
                    default:
                        state = ffeuoa.dpyrwh(109);
                        break;
                }
            }
            if (!forward)
            {
                if (mix)
                    value ^= (ulong)ffeupq.oktnyn(167);
                // remainder is computed once before the loop, so every later label sees the same
                // remainder.
                ulong remainder = value % (ulong)ffeupq.oktnyn(168);
                int step = ffeupq.oktnyn(488);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(1089);
                    switch (step)
                    {
                        case 112:
                            hash = remainder.ToString(ffeupp.oktnyk(31828)).GetHashCode();
                            step = 28;
                            break;
                        case 113:
                            // The string formatted here survives only if the method returns from
                            // this loop.
                            result = string.Format(ffeupp.oktnyk(31834), value);
                            step = 29;
                            break;
                        case 114:
                            if (System.Linq.Enumerable.Count<char>((hash.ToString() + ffeupp.oktnyk(31817)).ToArray<char>()) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = 31;
                            break;
                        case 115:
                            result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1));
                            step = ffeupq.oktnyn(500);
                            break;
                        case 116:
                            step = 26;
                            break;
                        case 117:
                            // This is an early return, so ffeuds is not called.
                            return ffeupq.oktnyn(0) != 0;
                        default:
                            step = ffeupq.oktnyn(488);
                            break;
                    }
                }
            }
            return ffeuds.cqkhne(value, text, extra, out result);
        }
    }
}
