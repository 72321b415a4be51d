/*
 * Forms the eleventh link of the chain, reducing value modulo a looked-up constant and ending
 * either in ChainStep12.Run with the same text and context or in a looked-up bool. A first state
 * machine checks value's size and residue and may mark it for XOR scrambling. A second computes
 * remainder, formats value into result and tests the length of a hash string before the final
 * return.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainStep11
    {
        internal static bool Run(ulong value, string text, epdflf context, out string result)
        {
            result = null;
            int hash = 0;
            // Every later check, scramble and forward in this method uses this reduced value; the
            // caller's original value is not kept.
            value %= (ulong)(long)epdfne.vyicga(722);

            bool scramble = false;
            bool selecting = true;
            int state = epdfne.vyicga(20);
            while (selecting)
            {
                state ^= epdfne.vyicga(1094);
                switch (state)
                {
                    case 142:
                        // On a residue at or above the threshold the loop ends with scramble still
                        // false; otherwise the next state comes from a lookup.
                        if (value % (ulong)(long)epdfne.vyicga(652) >= (ulong)(long)epdfne.vyicga(19))
                        {
                            selecting = false;
                            break;
                        }
                        state = epdfne.vyicga(17);
                        break;
                    case 143:
                        if (value >= (ulong)(long)epdfne.vyicga(723))
                        {
                            return ChainStep12.Run(value, text, context, out result);
                        }
                        state = 11;
                        break;
                    case 144:
                        state = 21;
                        break;
                    case 145:
                        scramble = true;
                        selecting = false;
                        break;
                    default:
                        state = epdfne.vyicga(20);
                        break;
                }
            }

            if (scramble)
            {
                value ^= (ulong)epdfne.vyicga(724);
            }

            ulong remainder = value % (ulong)(long)epdfne.vyicga(614);
            int step = epdfjs.dcdsnn(102);
            while (true)
            {
                step ^= epdfne.vyicga(445);
                switch (step)
                {
                    case -140:
                        result.Substring(epdfne.vyicga(0), result.Length - epdfne.vyicga(1));
                        step = -16;
                        break;
                    case -139:
                        if (string.Concat(hash.ToString(), epdfnd.vyicfx(48190)).ToArray().Count() >= epdfne.vyicga(6))
                        {
                            // result may already hold locally formatted text here; forwarding
                            // replaces it with ChainStep12's result through the out parameter.
                            return ChainStep12.Run(value, text, context, out result);
                        }
                        step = -15;
                        break;
                    case -138:
                        hash = remainder.ToString(epdfnd.vyicfx(48181)).GetHashCode();
                        step = -4;
                        break;
                    case -137:
                        step = -2;
                        break;
                    case -136:
                        result = string.Format(epdfnd.vyicfx(48183), (object)value);
                        step = -3;
                        break;
                    case -135:
                        // Returning here means every check that was reached failed to forward.
                        return epdfne.vyicga(0) != 0;
                    default:
                        step = epdfjs.dcdsnn(102);
                        break;
                }
            }
        }
    }
}
