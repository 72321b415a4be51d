/*
 * Applies the chained value test once more, using lookups 145 to 149, and then delegates to
 * ffeudo.fnknan. A value at or above ffeupq.oktnyn(146) after reduction is sent straight on.
 * Otherwise, a remainder test can end the first loop before the mix label, which is the label that
 * leads to an XOR with ffeupq.oktnyn(148). The second switch loop either sets forward, which leads
 * to the delegated call, or returns a fixed flag.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeudn
    {
        internal static bool gubaiw(ulong value, string text, ffeunr extra, out string result)
        {
            result = null;
            int hash = 0;
            value %= (ulong)ffeupq.oktnyn(145);
            bool forward = false;
            bool mix = false;
            bool running = true;
            // The seed and the per-pass key are both lookups, so the first label taken cannot be
            // read from this method alone.
            int state = ffeupq.oktnyn(488);
            while (running)
            {
                state ^= ffeupq.oktnyn(575);
                switch (state)
                {
                    case 117:
                        if (value >= (ulong)ffeupq.oktnyn(146))
                        {
                            forward = true;
                            running = false;
                        }
                        else
                            state = 28;
                        break;
                    case 118:
                        state = 29;
                        break;
                    case 119:
                        // A remainder at or above ffeupq.oktnyn(17) ends the loop before the mix
                        // label, so no XOR is applied.
                        if (value % (ulong)ffeupq.oktnyn(147) >= (ulong)ffeupq.oktnyn(17))
                            running = false;
                        else
                            state = ffeupq.oktnyn(61);
                        break;
                    case 120:
                        // The mix label is the only way to reach the XOR below.
                        mix = true;
                        running = false;
                        break;
                    default:
                        state = ffeupq.oktnyn(488);
                        break;
                }
            }
            if (!forward)
            {
                if (mix)
                    value ^= (ulong)ffeupq.oktnyn(148);
                // This is taken after any XOR, so remainder reflects the adjusted value.
                ulong remainder = value % (ulong)ffeupq.oktnyn(149);
                int step = ffeubq.cmdtyh(68);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(1021);
                    switch (step)
                    {
                        case -113:
                            hash = remainder.ToString(ffeupp.oktnyk(32062)).GetHashCode();
                            step = -26;
                            break;
                        case -112:
                            // The full value, not the remainder, is formatted into result.
                            result = string.Format(ffeupp.oktnyk(32060), value);
                            step = -28;
                            break;
                        case -111:
                            result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1));
                            step = -31;
                            break;
                        case -110:
                            step = -25;
                            break;
                        case -109:
                            if (System.Linq.Enumerable.Count<char>((hash.ToString() + ffeupp.oktnyk(32083)).ToArray<char>()) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = -27;
                            break;
                        case -108:
                            // An early return here means ffeudo and the later stages never see the
                            // value.
                            return ffeupq.oktnyn(0) != 0;
                        default:
                            step = ffeubq.cmdtyh(68);
                            break;
                    }
                }
            }
            return ffeudo.fnknan(value, text, extra, out result);
        }
    }
}
