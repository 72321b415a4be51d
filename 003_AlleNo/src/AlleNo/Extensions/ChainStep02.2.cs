/*
 * Follows the same shape as the neighbouring chain steps with its own looked-up constants,
 * forwarding to ChainStep03.Run on either of two checks or returning a looked-up bool. value is
 * first reduced modulo a looked-up constant, may then be XOR-scrambled, and its remainder feeds a
 * hash used in a length test. result stays null until a case formats value into it or a forwarded
 * call fills it.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainStep02
    {
        internal static bool Run(ulong value, string text, epdflf context, out string result)
        {
            result = null;
            int hash = 0;
            value %= (ulong)(long)epdfne.vyicga(682);

            bool scramble = false;
            bool selecting = true;
            int state = epdfne.vyicga(38);
            while (selecting)
            {
                state ^= epdfne.vyicga(478);
                switch (state)
                {
                    case 141:
                        if (value >= (ulong)(long)epdfne.vyicga(683))
                        {
                            // When this branch forwards, the caller gets ChainStep03's bool and
                            // result directly, and the scramble and formatting stages below are
                            // skipped.
                            return ChainStep03.Run(value, text, context, out result);
                        }
                        state = 31;
                        break;
                    case 142:
                        state = epdfne.vyicga(32);
                        break;
                    case 143:
                        if (value % (ulong)(long)epdfne.vyicga(684) >= (ulong)(long)epdfne.vyicga(22))
                        {
                            // Leaving the first loop here keeps scramble false, so value reaches
                            // the remainder stage unmodified; only label 144 sets scramble.
                            selecting = false;
                            break;
                        }
                        state = 0;
                        break;
                    case 144:
                        scramble = true;
                        selecting = false;
                        break;
                    default:
                        // Resetting to the start value means the next XOR yields the first label
                        // again, so an unmatched state restarts selection rather than ending it.
                        state = epdfne.vyicga(38);
                        break;
                }
            }

            if (scramble)
            {
                value ^= (ulong)epdfne.vyicga(685);
            }

            ulong remainder = value % (ulong)(long)epdfne.vyicga(686);
            int step = epdfne.vyicga(24);
            while (true)
            {
                step ^= epdfne.vyicga(1091);
                switch (step)
                {
                    case 135:
                        result.Substring(epdfne.vyicga(0), result.Length - epdfne.vyicga(1));
                        step = 11;
                        break;
                    case 136:
                        step = 15;
                        break;
                    case 137:
                        hash = remainder.ToString(epdfnd.vyicfx(48059)).GetHashCode();
                        step = 12;
                        break;
                    case 138:
                        result = string.Format(epdfnd.vyicfx(48061), (object)value);
                        step = epdfne.vyicga(0);
                        break;
                    case 139:
                        if (string.Concat(hash.ToString(), epdfnd.vyicfx(48046)).ToArray().Count() >= epdfne.vyicga(6))
                        {
                            return ChainStep03.Run(value, text, context, out result);
                        }
                        step = 13;
                        break;
                    case 140:
                        // The bool returned here comes from a lookup and does not depend on value,
                        // text or any check above.
                        return epdfne.vyicga(0) != 0;
                    default:
                        step = epdfne.vyicga(24);
                        break;
                }
            }
        }
    }
}
