/*
 * Forms one link of the ChainStep sequence. value is reduced modulo a looked-up constant, tested,
 * optionally XOR-scrambled and reduced again into remainder, and control then passes to
 * ChainStep06.Run or ends in a looked-up bool. Two switch loops carry the control flow; each XORs
 * its state with a fixed key before dispatch and resets on an unmatched label. text and context
 * pass through untouched.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainStep05
    {
        internal static bool Run(ulong value, string text, epdflf context, out string result)
        {
            result = null;
            int hash = 0;
            value %= (ulong)(long)epdfne.vyicga(695);

            bool scramble = false;
            bool selecting = true;
            int state = epdfne.vyicga(30);
            while (selecting)
            {
                state ^= epdfne.vyicga(1091);
                switch (state)
                {
                    case 143:
                        state = 8;
                        break;
                    case 144:
                        if (value >= (ulong)(long)epdfne.vyicga(696))
                        {
                            // This check runs on the already reduced value and forwards it before
                            // the scramble stage, so ChainStep06 receives the reduced, unscrambled
                            // value.
                            return ChainStep06.Run(value, text, context, out result);
                        }
                        state = 22;
                        break;
                    case 145:
                        if (value % (ulong)(long)epdfne.vyicga(697) >= (ulong)(long)epdfne.vyicga(5))
                        {
                            selecting = false;
                            break;
                        }
                        state = 21;
                        break;
                    case 146:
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
                value ^= (ulong)epdfne.vyicga(698);
            }

            ulong remainder = value % (ulong)(long)epdfne.vyicga(699);
            int step = epdfne.vyicga(22);
            while (true)
            {
                step ^= epdfne.vyicga(1094);
                switch (step)
                {
                    case 133:
                        result = string.Format(epdfnd.vyicfx(48489), (object)value);
                        step = 3;
                        break;
                    case 134:
                        result.Substring(epdfne.vyicga(0), result.Length - epdfne.vyicga(1));
                        step = 15;
                        break;
                    case 135:
                        step = 2;
                        break;
                    case 136:
                        // ToArray().Count() counts the UTF-16 chars of the concatenation: hash -7
                        // with a 2-character suffix gives "-7" plus 2 chars, a count of 4.
                        if (string.Concat(hash.ToString(), epdfnd.vyicfx(48410)).ToArray().Count() >= epdfne.vyicga(6))
                        {
                            return ChainStep06.Run(value, text, context, out result);
                        }
                        step = epdfne.vyicga(0);
                        break;
                    case 137:
                        // The remainder's text uses a looked-up numeric format string, and the
                        // hash of that text is what the length check measures.
                        hash = remainder.ToString(epdfnd.vyicfx(48403)).GetHashCode();
                        step = 13;
                        break;
                    case 138:
                        // Unlike the forwarding returns, this one leaves result as set locally:
                        // null, or value formatted by the looked-up format string.
                        return epdfne.vyicga(0) != 0;
                    default:
                        step = epdfne.vyicga(22);
                        break;
                }
            }
        }
    }
}
