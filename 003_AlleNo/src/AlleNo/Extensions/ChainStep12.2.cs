/*
 * Carries out the twelfth link. value is reduced modulo a looked-up constant and passed with text
 * and context to ChainStep13.Run when a size or string-length check succeeds; otherwise the method
 * returns a looked-up bool. Two switch loops, each dispatching on state XOR a fixed key, order the
 * checks. The first can set scramble; the second formats value into result and hashes remainder's
 * text.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainStep12
    {
        internal static bool Run(ulong value, string text, epdflf context, out string result)
        {
            result = null;
            int hash = 0;
            value %= (ulong)(long)epdfne.vyicga(725);

            bool scramble = false;
            bool selecting = true;
            // The start and the default reset use the same lookup, so an unmatched label sends the
            // loop back to where it started.
            int state = IronXL.Converters.NamespaceDoc.xokyfq(93);
            while (selecting)
            {
                state ^= epdfne.vyicga(1101);
                switch (state)
                {
                    case -143:
                        if (value % (ulong)(long)epdfne.vyicga(727) >= (ulong)(long)epdfne.vyicga(21))
                        {
                            selecting = false;
                            break;
                        }
                        state = -1;
                        break;
                    case -142:
                        if (value >= (ulong)(long)epdfne.vyicga(726))
                        {
                            return ChainStep13.Run(value, text, context, out result);
                        }
                        state = -6;
                        break;
                    case -141:
                        state = -8;
                        break;
                    case -140:
                        scramble = true;
                        selecting = false;
                        break;
                    default:
                        state = IronXL.Converters.NamespaceDoc.xokyfq(93);
                        break;
                }
            }

            if (scramble)
            {
                // The key is an int widened to ulong: a positive key changes only the low 32 bits,
                // and a negative one also flips the upper 32.
                value ^= (ulong)epdfne.vyicga(728);
            }

            ulong remainder = value % (ulong)(long)epdfne.vyicga(729);
            int step = epdfjs.dcdsnn(89);
            while (true)
            {
                step ^= epdfne.vyicga(87);
                switch (step)
                {
                    case -136:
                        // The concatenated string is built only to be counted; its char count, not
                        // its content, decides whether to forward to ChainStep13.
                        if (string.Concat(hash.ToString(), epdfnd.vyicfx(48064)).ToArray().Count() >= epdfne.vyicga(6))
                        {
                            return ChainStep13.Run(value, text, context, out result);
                        }
                        step = -12;
                        break;
                    case -135:
                        step = epdeyt.vyleen(120);
                        break;
                    case -134:
                        hash = remainder.ToString(epdfnd.vyicfx(48071)).GetHashCode();
                        step = -9;
                        break;
                    case -133:
                        result = string.Format(epdfnd.vyicfx(48121), (object)value);
                        step = -13;
                        break;
                    case -132:
                        result.Substring(epdfne.vyicga(0), result.Length - epdfne.vyicga(1));
                        step = -14;
                        break;
                    case -131:
                        // The bool comes from the lookup at index 0, whatever value is.
                        return epdfne.vyicga(0) != 0;
                    default:
                        step = epdfjs.dcdsnn(89);
                        break;
                }
            }
        }
    }
}
