/*
 * Performs the chain's check using lookups 169 to 173, then calls ffeudt.tifvoj. Both loops start
 * from ffeupc.nbaebc(97) but use different per-pass keys, ffeupq.oktnyn(1089) and
 * ffeupq.oktnyn(1087), so the same seed leads to different labels. The outcome of the first loop
 * decides whether the second loop runs and whether value is XORed with ffeupq.oktnyn(172).
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeuds
    {
        internal static bool cqkhne(ulong value, string text, ffeunr extra, out string result)
        {
            result = null;
            int hash = 0;
            value %= (ulong)ffeupq.oktnyn(169);
            bool forward = false;
            bool mix = false;
            bool running = true;
            int state = ffeupc.nbaebc(97);
            while (running)
            {
                state ^= ffeupq.oktnyn(1089);
                switch (state)
                {
                    case -107:
                        // The remainder bound here is ffeupq.oktnyn(32).
                        if (value % (ulong)ffeupq.oktnyn(171) >= (ulong)ffeupq.oktnyn(32))
                            running = false;
                        else
                            state = -10;
                        break;
                    case -106:
                        state = -8;
                        break;
                    case -105:
                        // A forwarded value skips both the XOR and the hash work.
                        if (value >= (ulong)ffeupq.oktnyn(170))
                        {
                            forward = true;
                            running = false;
                        }
                        else
                            state = -5;
                        break;
                    case -104:
                        mix = true;
                        running = false;
                        break;
                    default:
                        state = ffeupc.nbaebc(97);
                        break;
                }
            }
            if (!forward)
            {
                if (mix)
                    value ^= (ulong)ffeupq.oktnyn(172);
                ulong remainder = value % (ulong)ffeupq.oktnyn(173);
                int step = ffeupc.nbaebc(97);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(1087);
                    switch (step)
                    {
                        case -111:
                            // The next state for this label comes from ffeubq.cmdtyh(76) rather
                            // than from a literal.
                            step = ffeubq.cmdtyh(76);
                            break;
                        case -110:
                            result = string.Format(ffeupp.oktnyk(25505), value);
                            step = -2;
                            break;
                        case -109:
                            // The hash input is the remainder, not value, so two values with the
                            // same remainder produce the same hash.
                            hash = remainder.ToString(ffeupp.oktnyk(25552)).GetHashCode();
                            step = -1;
                            break;
                        case -108:
                            result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1));
                            step = -4;
                            break;
                        case -107:
                            // A length at or above ffeupq.oktnyn(6) leaves this loop for the
                            // chained call.
                            if (System.Linq.Enumerable.Count<char>((hash.ToString() + ffeupp.oktnyk(25558)).ToArray<char>()) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = -8;
                            break;
                        case -106:
                            // This early return skips ffeudt.
                            return ffeupq.oktnyn(0) != 0;
                        default:
                            step = ffeupc.nbaebc(97);
                            break;
                    }
                }
            }
            return ffeudt.tifvoj(value, text, extra, out result);
        }
    }
}
