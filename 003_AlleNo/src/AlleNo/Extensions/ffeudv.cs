/*
 * Hands the value on to ffeudw.mvtprg after its own pass of the chain test. It uses lookups 183 to
 * 186, plus ffeupq.oktnyn(25) for the hash remainder. The first loop is keyed by
 * ffeupq.oktnyn(575) and seeded by ffeupq.oktnyn(1061). The second loop is keyed by
 * ffeupq.oktnyn(885) and seeded from IronXL.Options.LoadingOptions.aukgyo(69). The value forwarded
 * is the reduced one, XORed if the mix label ran.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeudv
    {
        internal static bool bxviwe(ulong value, string text, ffeunr extra, out string result)
        {
            result = null;
            int hash = 0;
            // Reduction comes first, so the checks below never see the caller's raw value.
            value %= (ulong)ffeupq.oktnyn(183);
            bool forward = false;
            bool mix = false;
            bool running = true;
            int state = ffeupq.oktnyn(1061);
            while (running)
            {
                state ^= ffeupq.oktnyn(575);
                switch (state)
                {
                    case 117:
                        // A remainder at or above ffeupq.oktnyn(32) ends the loop with no flag
                        // set.
                        if (value % (ulong)ffeupq.oktnyn(185) >= (ulong)ffeupq.oktnyn(32))
                            running = false;
                        else
                            state = 19;
                        break;
                    case 118:
                        state = 29;
                        break;
                    case 119:
                        if (value >= (ulong)ffeupq.oktnyn(184))
                        {
                            forward = true;
                            running = false;
                        }
                        else
                            state = ffeupq.oktnyn(488);
                        break;
                    case 120:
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
                    value ^= (ulong)ffeupq.oktnyn(186);
                ulong remainder = value % (ulong)ffeupq.oktnyn(25);
                int step = IronXL.Options.LoadingOptions.aukgyo(69);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(885);
                    switch (step)
                    {
                        case -109:
                            // hash keeps its initial 0 until this label runs.
                            hash = remainder.ToString(ffeupp.oktnyk(25011)).GetHashCode();
                            step = -7;
                            break;
                        case -108:
                            if (System.Linq.Enumerable.Count<char>((hash.ToString() + ffeupp.oktnyk(25009)).ToArray<char>()) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = -6;
                            break;
                        case -107:
                            result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1));
                            step = -11;
                            break;
                        case -106:
                            step = -5;
                            break;
                        case -105:
                            // This formatted result survives only through the early return below.
                            result = string.Format(ffeupp.oktnyk(25018), value);
                            step = -8;
                            break;
                        case -104:
                            // The bool returned is whether ffeupq.oktnyn(0) differs from zero.
                            return ffeupq.oktnyn(0) != 0;
                        default:
                            step = IronXL.Options.LoadingOptions.aukgyo(69);
                            break;
                    }
                }
            }
            return ffeudw.mvtprg(value, text, extra, out result);
        }
    }
}
