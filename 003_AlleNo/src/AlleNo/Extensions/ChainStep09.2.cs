/*
 * Handles the ninth link of the chain: value is reduced modulo a looked-up constant, then either
 * forwarded with text and context to ChainStep10.Run or a looked-up bool is returned. A first
 * switch loop checks size and residue and may mark value for XOR scrambling. A second derives
 * remainder, hashes its formatted text and forwards if the combined string is long enough. Both
 * loops dispatch on state XOR a fixed key.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainStep09
    {
        internal static bool Run(ulong value, string text, epdflf context, out string result)
        {
            result = null;
            int hash = 0;
            value %= (ulong)(long)epdfne.vyicga(713);

            bool scramble = false;
            bool selecting = true;
            int state = epdfne.vyicga(34);
            while (selecting)
            {
                state ^= epdfne.vyicga(1102);
                switch (state)
                {
                    case 143:
                        state = 7;
                        break;
                    case 144:
                        if (value % (ulong)(long)epdfne.vyicga(714) >= (ulong)(long)epdfne.vyicga(4))
                        {
                            selecting = false;
                            break;
                        }
                        state = epdfne.vyicga(35);
                        break;
                    case 145:
                        // A value at or above this threshold goes to ChainStep10 before any
                        // scrambling or formatting, so that step sets result.
                        if (value >= (ulong)(long)epdfne.vyicga(711))
                        {
                            return ChainStep10.Run(value, text, context, out result);
                        }
                        state = 24;
                        break;
                    case 146:
                        scramble = true;
                        selecting = false;
                        break;
                    default:
                        state = epdfne.vyicga(34);
                        break;
                }
            }

            if (scramble)
            {
                value ^= (ulong)epdfne.vyicga(715);
            }

            // remainder is computed once and read only by the hashing case, so later uses of value
            // do not affect it.
            ulong remainder = value % (ulong)(long)epdfne.vyicga(716);
            int step = epdfjs.dcdsnn(102);
            while (true)
            {
                step ^= epdfne.vyicga(1100);
                switch (step)
                {
                    case -142:
                        hash = remainder.ToString(epdfnd.vyicfx(48216)).GetHashCode();
                        step = -2;
                        break;
                    case -141:
                        // hash.ToString() of a negative hash includes the minus sign, so hash -1
                        // gives two characters before the suffix.
                        if (string.Concat(hash.ToString(), epdfnd.vyicfx(48218)).ToArray().Count() >= epdfne.vyicga(6))
                        {
                            return ChainStep10.Run(value, text, context, out result);
                        }
                        step = -5;
                        break;
                    case -140:
                        step = -7;
                        break;
                    case -139:
                        result.Substring(epdfne.vyicga(0), result.Length - epdfne.vyicga(1));
                        step = epdfng.vyichc(91);
                        break;
                    case -138:
                        result = string.Format(epdfnd.vyicfx(48208), (object)value);
                        step = -8;
                        break;
                    case -137:
                        // This bool comes from the lookup at index 0, the same entry used for the
                        // Substring arguments above.
                        return epdfne.vyicga(0) != 0;
                    default:
                        step = epdfjs.dcdsnn(102);
                        break;
                }
            }
        }
    }
}
