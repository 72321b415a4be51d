/*
 * Checks value using lookups 187 to 191. Unless its second loop returns early, it then calls
 * ffeudx.swcuot, passing on the same text and extra. A reduced value at or above
 * ffeupq.oktnyn(188) is forwarded at once. Otherwise, the value may be XORed with
 * ffeupq.oktnyn(190), and a hash of value % ffeupq.oktnyn(191) decides between forwarding and
 * returning.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeudw
    {
        internal static bool mvtprg(ulong value, string text, ffeunr extra, out string result)
        {
            result = null;
            int hash = 0;
            value %= (ulong)ffeupq.oktnyn(187);
            bool forward = false;
            bool mix = false;
            bool running = true;
            // The loop is seeded and reseeded from ffeubq.cmdtyh(68), and the XOR key is
            // ffeupq.oktnyn(559).
            int state = ffeubq.cmdtyh(68);
            while (running)
            {
                state ^= ffeupq.oktnyn(559);
                switch (state)
                {
                    case -117:
                        if (value >= (ulong)ffeupq.oktnyn(188))
                        {
                            forward = true;
                            running = false;
                        }
                        else
                            state = -3;
                        break;
                    case -116:
                        // The lower bound here is ffeupq.oktnyn(7).
                        if (value % (ulong)ffeupq.oktnyn(189) >= (ulong)ffeupq.oktnyn(7))
                            running = false;
                        else
                            state = ffeubq.cmdtyh(70);
                        break;
                    case -115:
                        state = -4;
                        break;
                    case -114:
                        mix = true;
                        running = false;
                        break;
                    default:
                        state = ffeubq.cmdtyh(68);
                        break;
                }
            }
            if (!forward)
            {
                if (mix)
                    value ^= (ulong)ffeupq.oktnyn(190);
                ulong remainder = value % (ulong)ffeupq.oktnyn(191);
                // The second loop seeds from ffeupq.oktnyn(657) and XORs with ffeupq.oktnyn(38) on
                // each pass.
                int step = ffeupq.oktnyn(657);
                while (!forward)
                {
                    step ^= ffeupq.oktnyn(38);
                    switch (step)
                    {
                        case 110:
                            // Reaching the bound ffeupq.oktnyn(6) is what sends control on to
                            // ffeudx.
                            if (System.Linq.Enumerable.Count<char>((hash.ToString() + ffeupp.oktnyk(25005)).ToArray<char>()) >= ffeupq.oktnyn(6))
                                forward = true;
                            else
                                step = 30;
                            break;
                        case 111:
                            step = ffeupq.oktnyn(0);
                            break;
                        case 112:
                            hash = remainder.ToString(ffeupp.oktnyk(25055)).GetHashCode();
                            step = 1;
                            break;
                        case 113:
                            result = string.Format(ffeupp.oktnyk(25033), value);
                            step = 29;
                            break;
                        case 114:
                            result.Substring(ffeupq.oktnyn(0), result.Length - ffeupq.oktnyn(1));
                            step = 28;
                            break;
                        case 115:
                            // This early return leaves result as the second loop last set it.
                            return ffeupq.oktnyn(0) != 0;
                        default:
                            step = ffeupq.oktnyn(657);
                            break;
                    }
                }
            }
            // ffeudx.swcuot must assign result because it is an out argument, so this method's
            // result is the callee's.
            return ffeudx.swcuot(value, text, extra, out result);
        }
    }
}
