/*
 * Performs the eighth link. value is reduced modulo a looked-up constant and either forwarded with
 * text and context to ChainStep09.Run or finished here with a looked-up bool. Two switch loops,
 * each XORing its state with a fixed key on every pass, set the order of checks. The first may set
 * scramble; the second formats value into result and builds a hash from remainder's text.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainStep08
    {
        internal static bool Run(ulong value, string text, epdflf context, out string result)
        {
            result = null;
            int hash = 0;
            value %= (ulong)(long)epdfne.vyicga(708);

            bool scramble = false;
            bool selecting = true;
            int state = epdfne.vyicga(652);
            while (selecting)
            {
                // The key is looked up again on each pass; the labels below are reached only
                // through state XOR this key.
                state ^= epdfne.vyicga(87);
                switch (state)
                {
                    case 143:
                        state = 0;
                        break;
                    case 144:
                        if (value >= (ulong)(long)epdfne.vyicga(709))
                        {
                            return ChainStep09.Run(value, text, context, out result);
                        }
                        state = 30;
                        break;
                    case 145:
                        if (value % (ulong)(long)epdfne.vyicga(710) >= (ulong)(long)epdfne.vyicga(19))
                        {
                            selecting = false;
                            break;
                        }
                        state = 29;
                        break;
                    case 146:
                        scramble = true;
                        selecting = false;
                        break;
                    default:
                        state = epdfne.vyicga(652);
                        break;
                }
            }

            if (scramble)
            {
                // value is XORed after the residue check, so the scrambled value feeds remainder
                // and any later forward to ChainStep09.
                value ^= (ulong)epdfne.vyicga(711);
            }

            ulong remainder = value % (ulong)(long)epdfne.vyicga(712);
            int step = epdfjx.ipbcew(136);
            while (true)
            {
                step ^= epdfne.vyicga(478);
                switch (step)
                {
                    case -138:
                        // A forward from here passes the scrambled value if scramble was set, not
                        // the reduced input the first loop examined.
                        if (string.Concat(hash.ToString(), epdfnd.vyicfx(48276)).ToArray().Count() >= epdfne.vyicga(6))
                        {
                            return ChainStep09.Run(value, text, context, out result);
                        }
                        step = -25;
                        break;
                    case -137:
                        // value is boxed as object for string.Format; its text depends on the
                        // looked-up format string and the current culture.
                        result = string.Format(epdfnd.vyicfx(48267), (object)value);
                        step = -24;
                        break;
                    case -136:
                        result.Substring(epdfne.vyicga(0), result.Length - epdfne.vyicga(1));
                        step = -21;
                        break;
                    case -135:
                        step = -23;
                        break;
                    case -134:
                        hash = remainder.ToString(epdfnd.vyicfx(48316)).GetHashCode();
                        step = epdeyt.vyleen(108);
                        break;
                    case -133:
                        return epdfne.vyicga(0) != 0;
                    default:
                        step = epdfjx.ipbcew(136);
                        break;
                }
            }
        }
    }
}
