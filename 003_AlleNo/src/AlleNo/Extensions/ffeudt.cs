/*
 * Stage leading to ffeudu.lctubk. value is reduced by ffeupq.oktnyn(174) and compared with
 * ffeupq.oktnyn(175). The remainder test uses divisor ffeupq.oktnyn(116) with bound
 * ffeupq.oktnyn(32). After that, the hash-and-length loop either forwards or returns early.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeudt
    {
        internal static bool tifvoj(ulong value, string text, ffeunr extra, out string result)
        {
            result = null;
            int hash = 0;
            value %= (ulong)ffeupq.oktnyn(174);
            bool forward = false;
            bool mix = false;
            bool running = true;
            // The seed is ffeupq.oktnyn(6), the same lookup that supplies the length threshold in
            // the second loop.
            int state = ffeupq.oktnyn(6);
            while (running)
            {
                state ^= ffeupq.oktnyn(559);
                switch (state)
                {
                    case 112:
                        state = 1;
                        break;
                    case 113:
                        if (value % (ulong)ffeupq.oktnyn(116) >= (ulong)ffeupq.oktnyn(32))
                            running = false;
                        else
                            state = ffeupq.oktnyn(5);
                        break;
                    case 114:
                        // A value equal to the threshold is forwarded too, because the test is >=.
                        if (value >= (ulong)ffeupq.oktnyn(175))
                        {
                            forward = true;
                            running = false;
                        }
                        else
                            state = 0;
                        break;
                    case 115:
                        mix = true;
                        running = false;
                        break;
                    default:
                        state = ffeupq.oktnyn(6);
                        break;
                }
            }
            if (!forward)
            {
                if (mix)
                    value ^= (ulong)ffeupq.oktnyn(176);
                ulong remainder = value % (ulong)ffeupq.oktnyn(177);
                // The second loop is seeded with ffeupq.oktnyn(129) and keyed with
                // ffeupq.oktnyn(1089).
                int step = ffeupq.oktnyn(129);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(1089);
                    switch (step)
                    {
                        case 116:
                            result = string.Format(ffeupp.oktnyk(25331), value);
                            step = 22;
                            break;
                        case 117:
                            // The count covers the hash text plus the ffeupp.oktnyk(25314) suffix,
                            // so a longer suffix makes reaching the threshold easier.
                            if (System.Linq.Enumerable.Count<char>((hash.ToString() + ffeupp.oktnyk(25314)).ToArray<char>()) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = 26;
                            break;
                        case 118:
                            hash = remainder.ToString(ffeupp.oktnyk(25323)).GetHashCode();
                            step = 27;
                            break;
                        case 119:
                            step = 25;
                            break;
                        case 120:
                            result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1));
                            step = ffeupq.oktnyn(477);
                            break;
                        case 121:
                            return ffeupq.oktnyn(0) != 0;
                        default:
                            step = ffeupq.oktnyn(129);
                            break;
                    }
                }
            }
            // text and extra pass through here untouched.
            return ffeudu.lctubk(value, text, extra, out result);
        }
    }
}
