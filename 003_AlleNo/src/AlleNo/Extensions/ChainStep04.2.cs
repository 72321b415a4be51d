/*
 * Reduces value modulo a looked-up constant, then either forwards value, text and context to
 * ChainStep05.Run or returns a looked-up bool. A first switch loop forwards on a size check, stops
 * on a residue check or sets scramble. A second loop derives remainder, formats value into result
 * and may forward on a string-length check. Every label is reached by XORing state with a fixed
 * key on each pass.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainStep04
    {
        internal static bool Run(ulong value, string text, epdflf context, out string result)
        {
            result = null;
            int hash = 0;
            // From here on value is below the divisor whenever that divisor, read as ulong, is
            // nonzero, and every later comparison sees only this reduced value.
            value %= (ulong)(long)epdfne.vyicga(690);

            bool scramble = false;
            bool selecting = true;
            int state = epdfne.vyicga(30);
            while (selecting)
            {
                state ^= epdfne.vyicga(478);
                switch (state)
                {
                    case 133:
                        state = epdfne.vyicga(31);
                        break;
                    case 134:
                        if (value % (ulong)(long)epdfne.vyicga(692) >= (ulong)(long)epdfne.vyicga(4))
                        {
                            selecting = false;
                            break;
                        }
                        state = 24;
                        break;
                    case 135:
                        if (value >= (ulong)(long)epdfne.vyicga(691))
                        {
                            return ChainStep05.Run(value, text, context, out result);
                        }
                        state = 22;
                        break;
                    case 136:
                        scramble = true;
                        selecting = false;
                        break;
                    default:
                        state = epdfne.vyicga(30);
                        break;
                }
            }

            if (scramble)
            {
                // The int key is sign-extended to ulong before the XOR, so a negative key such as
                // -2 flips every bit except the lowest: 5 becomes 0xFFFFFFFFFFFFFFFB.
                value ^= (ulong)epdfne.vyicga(693);
            }

            ulong remainder = value % (ulong)(long)epdfne.vyicga(694);
            int step = epdfjs.dcdsnn(89);
            while (true)
            {
                step ^= epdfne.vyicga(1100);
                switch (step)
                {
                    case -140:
                        result = string.Format(epdfnd.vyicfx(47891), (object)value);
                        step = -6;
                        break;
                    case -139:
                        if (string.Concat(hash.ToString(), epdfnd.vyicfx(47876)).ToArray().Count() >= epdfne.vyicga(6))
                        {
                            return ChainStep05.Run(value, text, context, out result);
                        }
                        step = -7;
                        break;
                    case -138:
                        step = IronXL.Converters.NamespaceDoc.xokyfq(88);
                        break;
                    case -137:
                        result.Substring(epdfne.vyicga(0), result.Length - epdfne.vyicga(1));
                        step = -12;
                        break;
                    case -136:
                        hash = remainder.ToString(epdfnd.vyicfx(47931)).GetHashCode();
                        step = -8;
                        break;
                    case -135:
                        // Reaching this return means no forwarding check fired, so result holds
                        // whatever the formatting case left, or null if that case never ran.
                        return epdfne.vyicga(0) != 0;
                    default:
                        step = epdfjs.dcdsnn(89);
                        break;
                }
            }
        }
    }
}
