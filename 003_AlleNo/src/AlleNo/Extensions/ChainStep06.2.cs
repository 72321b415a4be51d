/*
 * Runs the sixth link of the chain. value is reduced modulo a looked-up constant, then a state
 * machine either hands value, text and context to ChainStep07.Run, stops, or marks value for
 * scrambling. A second state machine computes remainder, formats value into result and hashes
 * remainder's text; it may forward again, or else it returns a looked-up bool. The initial states
 * of both loops come from lookup helpers.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ChainStep06
    {
        internal static bool Run(ulong value, string text, epdflf context, out string result)
        {
            result = null;
            int hash = 0;
            value %= (ulong)(long)epdfne.vyicga(700);

            bool scramble = false;
            bool selecting = true;
            // The default case reuses this initial state, so an unmatched label sends control back
            // to the same starting point.
            int state = epdeyt.vyleen(114);
            while (selecting)
            {
                state ^= epdfne.vyicga(1099);
                switch (state)
                {
                    case -139:
                        if (value >= (ulong)(long)epdfne.vyicga(701))
                        {
                            return ChainStep07.Run(value, text, context, out result);
                        }
                        state = -25;
                        break;
                    case -138:
                        if (value % (ulong)(long)epdfne.vyicga(702) >= (ulong)(long)epdfne.vyicga(19))
                        {
                            selecting = false;
                            break;
                        }
                        // This assignment is XORed with the loop key on the next pass, so the
                        // label it reaches depends on both lookup results.
                        state = epdeyt.vyleen(115);
                        break;
                    case -137:
                        state = -26;
                        break;
                    case -136:
                        scramble = true;
                        selecting = false;
                        break;
                    default:
                        state = epdeyt.vyleen(114);
                        break;
                }
            }

            if (scramble)
            {
                // Scrambling happens after the forwarding check, so only values that did not
                // forward early are XORed before remainder is taken.
                value ^= (ulong)epdfne.vyicga(703);
            }

            ulong remainder = value % (ulong)(long)epdfne.vyicga(704);
            int step = epdfne.vyicga(0);
            while (true)
            {
                step ^= epdfne.vyicga(1102);
                switch (step)
                {
                    case 133:
                        if (string.Concat(hash.ToString(), epdfnd.vyicfx(48446)).ToArray().Count() >= epdfne.vyicga(6))
                        {
                            return ChainStep07.Run(value, text, context, out result);
                        }
                        step = epdfne.vyicga(25);
                        break;
                    case 134:
                        step = 14;
                        break;
                    case 135:
                        // result gets value's formatted text; a later forward overwrites it with
                        // the next step's output through the out parameter.
                        result = string.Format(epdfnd.vyicfx(48437), (object)value);
                        step = 1;
                        break;
                    case 136:
                        hash = remainder.ToString(epdfnd.vyicfx(48421)).GetHashCode();
                        step = 13;
                        break;
                    case 137:
                        result.Substring(epdfne.vyicga(0), result.Length - epdfne.vyicga(1));
                        step = 2;
                        break;
                    case 138:
                        return epdfne.vyicga(0) != 0;
                    default:
                        step = epdfne.vyicga(0);
                        break;
                }
            }
        }
    }
}
