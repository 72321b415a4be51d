/*
 * Reduces value modulo a looked-up constant, then runs two XOR-keyed switch loops that either
 * forward value, text and context unchanged to ChainStep02.Run or end here. The first loop only
 * chooses between forwarding early and optionally XOR-scrambling value. The second takes a
 * remainder, formats value into result, hashes the remainder's text and may forward again. text
 * and context are only passed on, never read.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainStep01
    {
        internal static bool Run(ulong value, string text, epdflf context, out string result)
        {
            result = null;
            int hash = 0;
            // The int divisor goes through long to ulong, so a negative looked-up value
            // sign-extends (-1 becomes 18446744073709551615), and a zero divisor throws
            // DivideByZeroException.
            value %= (ulong)(long)epdfne.vyicga(678);

            bool scramble = false;
            bool selecting = true;
            int state = IronXL.Converters.NamespaceDoc.xokyfq(83);
            while (selecting)
            {
                // Each pass XORs state with the same key before the switch, so a literal such as
                // -14 set in a case leads to label -14 XOR key, not to -14 itself.
                state ^= epdfne.vyicga(1101);
                switch (state)
                {
                    case -136:
                        if (value >= (ulong)(long)epdfne.vyicga(679))
                        {
                            return ChainStep02.Run(value, text, context, out result);
                        }
                        state = -14;
                        break;
                    case -135:
                        if (value % (ulong)(long)epdfne.vyicga(680) >= (ulong)(long)epdfne.vyicga(4))
                        {
                            selecting = false;
                            break;
                        }
                        state = -16;
                        break;
                    case -134:
                        state = epdfng.vyichc(84);
                        break;
                    case -133:
                        scramble = true;
                        selecting = false;
                        break;
                    default:
                        state = IronXL.Converters.NamespaceDoc.xokyfq(83);
                        break;
                }
            }

            if (scramble)
            {
                value ^= (ulong)epdfne.vyicga(592);
            }

            ulong remainder = value % (ulong)(long)epdfne.vyicga(681);
            int step = epdfne.vyicga(7);
            while (true)
            {
                step ^= epdfne.vyicga(1099);
                switch (step)
                {
                    case 145:
                        // Compares the character count of the hash text plus a suffix; an int
                        // prints as 1 to 11 characters, so hash 12345 with a 3-character suffix
                        // counts 8.
                        if (string.Concat(hash.ToString(), epdfnd.vyicfx(48105)).ToArray().Count() >= epdfne.vyicga(6))
                        {
                            return ChainStep02.Run(value, text, context, out result);
                        }
                        step = 5;
                        break;
                    case 146:
                        step = 3;
                        break;
                    case 147:
                        result.Substring(epdfne.vyicga(0), result.Length - epdfne.vyicga(1));
                        step = 7;
                        break;
                    case 148:
                        result = string.Format(epdfnd.vyicfx(48096), (object)value);
                        step = 2;
                        break;
                    case 149:
                        hash = remainder.ToString(epdfnd.vyicfx(48017)).GetHashCode();
                        step = epdfne.vyicga(0);
                        break;
                    case 150:
                        return epdfne.vyicga(0) != 0;
                    default:
                        step = epdfne.vyicga(7);
                        break;
                }
            }
        }
    }
}
