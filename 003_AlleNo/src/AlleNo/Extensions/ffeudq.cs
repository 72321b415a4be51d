/*
 * Another stage in the chain, ending in ffeudr.cdwyut. It narrows value by ffeupq.oktnyn(159). A
 * first switch loop, keyed by ffeupq.oktnyn(575), then picks forwarding, an XOR with
 * ffeupq.oktnyn(162), or neither. The second loop, keyed by ffeupq.oktnyn(584), hashes value %
 * ffeupq.oktnyn(163) and either forwards or returns early.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeudq
    {
        internal static bool uuhsyf(ulong value, string text, ffeunr extra, out string result)
        {
            result = null;
            int hash = 0;
            value %= (ulong)ffeupq.oktnyn(159);
            bool forward = false;
            bool mix = false;
            bool running = true;
            // The starting seed and the default reseed share ffeupq.oktnyn(8), so an unmatched
            // state restarts the sequence from the same point.
            int state = ffeupq.oktnyn(8);
            while (running)
            {
                state ^= ffeupq.oktnyn(575);
                switch (state)
                {
                    case 109:
                        // The lower bound for this remainder test is ffeupq.oktnyn(19).
                        if (value % (ulong)ffeupq.oktnyn(161) >= (ulong)ffeupq.oktnyn(19))
                            running = false;
                        else
                            state = 27;
                        break;
                    case 110:
                        // Forwarding here leaves mix false, so forwarded values are never XORed.
                        if (value >= (ulong)ffeupq.oktnyn(160))
                        {
                            forward = true;
                            running = false;
                        }
                        else
                            state = 6;
                        break;
                    case 111:
                        state = 4;
                        break;
                    case 112:
                        mix = true;
                        running = false;
                        break;
                    default:
                        state = ffeupq.oktnyn(8);
                        break;
                }
            }
            if (!forward)
            {
                if (mix)
                    value ^= (ulong)ffeupq.oktnyn(162);
                ulong remainder = value % (ulong)ffeupq.oktnyn(163);
                // The second loop seeds from ffeupq.oktnyn(17) and uses a different key from the
                // first, so its labels do not line up with the first loop's.
                int step = ffeupq.oktnyn(17);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(584);
                    switch (step)
                    {
                        case 116:
                            result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1));
                            step = 11;
                            break;
                        case 117:
                            // hash stays 0 until this label runs. If the length test runs before
                            // it, that test sees the string form of 0.
                            hash = remainder.ToString(ffeupp.oktnyk(31806)).GetHashCode();
                            step = 5;
                            break;
                        case 118:
                            step = 4;
                            break;
                        case 119:
                            if (System.Linq.Enumerable.Count<char>((hash.ToString() + ffeupp.oktnyk(31804)).ToArray<char>()) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = 10;
                            break;
                        case 120:
                            result = string.Format(ffeupp.oktnyk(31781), value);
                            step = 6;
                            break;
                        case 121:
                            // This returns without calling any of the remaining stages.
                            return ffeupq.oktnyn(0) != 0;
                        default:
                            step = ffeupq.oktnyn(17);
                            break;
                    }
                }
            }
            return ffeudr.cdwyut(value, text, extra, out result);
        }
    }
}
