/*
 * Ends the ChainStep sequence. After reducing value modulo a looked-up constant, it forwards
 * value, text and context to epdffu.cfvgby instead of another step, or returns a looked-up bool. A
 * first switch loop may forward on size, stop on a residue check or mark value for XOR scrambling.
 * A second derives remainder, formats value into result and may forward on a string-length test.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainStep13
    {
        internal static bool Run(ulong value, string text, epdflf context, out string result)
        {
            result = null;
            int hash = 0;
            value %= (ulong)(long)epdfne.vyicga(730);

            bool scramble = false;
            bool selecting = true;
            int state = epdfjs.dcdsnn(96);
            while (selecting)
            {
                state ^= epdfne.vyicga(1102);
                switch (state)
                {
                    case -139:
                        if (value % (ulong)(long)epdfne.vyicga(732) >= (ulong)(long)epdfne.vyicga(4))
                        {
                            selecting = false;
                            break;
                        }
                        state = -16;
                        break;
                    case -138:
                        if (value >= (ulong)(long)epdfne.vyicga(731))
                        {
                            // epdffu.cfvgby takes the same four arguments as the Run methods, and
                            // its bool and result become this method's results directly.
                            return epdffu.cfvgby(value, text, context, out result);
                        }
                        state = -3;
                        break;
                    case -137:
                        state = epdfjs.dcdsnn(102);
                        break;
                    case -136:
                        scramble = true;
                        selecting = false;
                        break;
                    default:
                        state = epdfjs.dcdsnn(96);
                        break;
                }
            }

            if (scramble)
            {
                // When scramble is set, this XORed value is what both remainder and any later
                // forward to epdffu.cfvgby receive.
                value ^= (ulong)epdfne.vyicga(469);
            }

            ulong remainder = value % (ulong)(long)epdfne.vyicga(733);
            int step = epdfne.vyicga(24);
            while (true)
            {
                step ^= epdfne.vyicga(445);
                switch (step)
                {
                    case 133:
                        if (string.Concat(hash.ToString(), epdfnd.vyicfx(48019)).ToArray().Count() >= epdfne.vyicga(6))
                        {
                            return epdffu.cfvgby(value, text, context, out result);
                        }
                        step = 0;
                        break;
                    case 134:
                        step = 15;
                        break;
                    case 135:
                        // The hash of remainder's formatted text is kept in hash for the length
                        // test; nothing else in the method reads it.
                        hash = remainder.ToString(epdfnd.vyicfx(48010)).GetHashCode();
                        step = 12;
                        break;
                    case 136:
                        result.Substring(epdfne.vyicga(0), result.Length - epdfne.vyicga(1));
                        step = 3;
                        break;
                    case 137:
                        result = string.Format(epdfnd.vyicfx(48012), (object)value);
                        step = 1;
                        break;
                    case 138:
                        // Reached when no forward occurs, this return leaves result as null or as
                        // value's formatted text, depending on which cases ran.
                        return epdfne.vyicga(0) != 0;
                    default:
                        step = epdfne.vyicga(24);
                        break;
                }
            }
        }
    }
}
